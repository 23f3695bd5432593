/// <summary>
/// Entry point: hands all work to HelpEngine.InitHelp with the name "Help".
/// </summary>
public class Program
{
    public static void Main()
    {
        HelpEngine.HelpEngine.InitHelp("Help");
    }
}
