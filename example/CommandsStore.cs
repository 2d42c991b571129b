// Commands for issue 6's jobs.
static partial class Program
{
    static void RegisterStore()
    {
    }
}
