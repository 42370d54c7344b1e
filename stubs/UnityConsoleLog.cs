// Stand-in for the UnityConsoleLog logging asset: the game imports its namespace and calls nothing in it.
namespace UnityConsoleLog
{
    public class ConsoleLog
    {
    }
}
