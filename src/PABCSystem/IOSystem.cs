/*
 * Declares a console-style input and output contract: peeking and reading single characters, typed
 * reads into caller variables, line skipping, and writing objects, raw pointers and line breaks.
 */
namespace PABCSystem {
public interface IOSystem
{
    int Peek();
    
    char read_symbol();
    
    /// <summary>
    /// Each Read overload takes a ref parameter so the implementation stores the parsed value
    /// directly in the caller's variable.
    /// </summary>
    void Read(ref int x);
    
    void Read(ref double x);
    
    void Read(ref char x);
    
    void Read(ref string x);
    
    void Read(ref byte x);
    
    void Read(ref sbyte x);
    
    void Read(ref short x);
    
    void Read(ref ushort x);
    
    void Read(ref uint x);
    
    void Read(ref long x);
    
    void Read(ref ulong x);
    
    void Read(ref float x);
    
    void Read(ref bool x);
    
    void readln();
    
    void write(object obj);
    
    unsafe void write(void* p);
    
    void writeln();
}
}
