// Commands for issue 5's jobs.
static partial class Program
{
    static void RegisterConfig()
    {
    }
}
