// Commands for issue 8's jobs.
static partial class Program
{
    static void RegisterRewards()
    {
    }
}
