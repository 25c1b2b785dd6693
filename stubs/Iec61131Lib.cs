// Stand-in for the Eclr runtime's System.Iec61131Lib: only the types and members that src/ral_rm.cs uses.
namespace System.Iec61131Lib
{
  // Base of a function block; the runtime calls the online change through it.
  public abstract class DcgNonGeneric
  {
    public abstract bool Prolog(object o);
    public abstract void Change(object o);
    public abstract void Epilog(object o);
  }

  // An ANY in-out as the runtime binds it: the variable's pointer, byte length and type handle.
  public unsafe struct Any
  {
    public void* pValue;
    public uint nLength;
    public nuint pRuntimeTypeHandle;
  }
}
