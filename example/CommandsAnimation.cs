// Commands for the animation event jobs.
static partial class Program
{
    static void RegisterAnimation()
    {
    }
}
