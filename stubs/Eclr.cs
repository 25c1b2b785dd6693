// Stand-in for the Eclr runtime's attributes (namespace Eclr): only those that src/ral_rm.cs uses.
using System;

namespace Eclr
{
  public class FUNCTION_BLOCK : Attribute
  {
  }

  public class Native : Attribute
  {
  }

  public class VAR_INPUT : Attribute
  {
    public VAR_INPUT(string type)
    {
    }
  }

  public class VAR_OUTPUT : Attribute
  {
    public VAR_OUTPUT(string type)
    {
    }
  }

  public class VAR_IN_OUT : Attribute
  {
    public VAR_IN_OUT(string type)
    {
    }
  }
}
