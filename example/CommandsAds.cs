// Commands for issue 7's jobs.
static partial class Program
{
    static void RegisterAds()
    {
    }
}
