// Commands for the analytics and push topic jobs.
static partial class Program
{
    static void RegisterAnalytics()
    {
    }
}
