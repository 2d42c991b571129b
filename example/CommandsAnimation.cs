// Commands for issue 8's animation events.
static partial class Program
{
    static void RegisterAnimation()
    {
    }
}
