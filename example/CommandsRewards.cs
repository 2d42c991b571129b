// Commands for the flying reward jobs.
static partial class Program
{
    static void RegisterRewards()
    {
    }
}
