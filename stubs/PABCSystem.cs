// Stand-in for the system class of the PascalABC.NET runtime, which no registry serves: only the members the program calls, on System.Console.
using System;

namespace PABCSystem
{
public class PABCSystem
{
    
    public static int Max(int a, int b)
    {
        return Math.Max(a, b);
    }
    
    public static void Write(string s)
    {
        Console.Write(s);
    }
    
    public static string ReadlnString()
    {
        return Console.ReadLine();
    }
}
}
