// Commands for issue 9's jobs.
static partial class Program
{
    static void RegisterAnalytics()
    {
    }
}
