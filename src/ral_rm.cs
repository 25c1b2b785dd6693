/*
 * Wraps an IEC 61131 function block around a C_Ralrm instance. On each __Process call, RALRM
 * copies its scalar inputs and both ANY in/out parameters into that instance. It then calls
 * Process and copies Eno, New, Status, Id and Len back into its outputs. Prolog, Change and Epilog
 * are passed straight to the same instance.
 */
using System;
using System.Runtime.CompilerServices;
using Eclr;
using System.Iec61131Lib;


namespace RenbeTo
{
  [FUNCTION_BLOCK]
  public class RALRM : DcgNonGeneric
  {
    // Inputs
    [VAR_INPUT("BOOL")]                 // Description: Enable function block
    public bool EN;
    
    [VAR_INPUT("INT")]                   // Description: Input mode
    public short MODE;
    
    [VAR_INPUT("DWORD")]                // Description: Data identifier 
    public uint F_ID;
    
    [VAR_INPUT("INT")]                  // Description: Byte length of AINFO
    public short MLEN;
    
    // Outputs
    [VAR_OUTPUT("BOOL")]                // Description: Error flag
    public bool ENO;
    
    [VAR_OUTPUT("BOOL")]                // Description: New data present
    public bool NEW;
    
    [VAR_OUTPUT("DWORD")]               // Description: Status Information
    public uint STATUS;
    
    [VAR_OUTPUT("DWORD")]               // Description: Data identifier 
    public uint ID;
    
    [VAR_OUTPUT("INT")]                 // Description: Data length [bytes]
    public short LEN;
    
    // Input / Outputs    
    [VAR_IN_OUT("ANY")]                // Description: Status and diagnostic information
    public Any TINFO;
    
    [VAR_IN_OUT("ANY")]                // Description: Status and diagnostic information
    public Any AINFO;
    
    //local object functionality
    private C_Ralrm CRalrm;
    
    public RALRM() : base()
    {
      // Only one C_Ralrm is created per block, and it is kept for the block's lifetime, so any
      // state it holds carries over between __Process calls.
      CRalrm = new C_Ralrm();
      // Result fields start at false or zero; New is not set here and keeps the bool default of
      // false.
      CRalrm.Eno = false;
      CRalrm.Status = 0;
      CRalrm.Id = 0;
      CRalrm.Len = 0;
    }
    
    public void __Init()
    {
    }
    
    public unsafe void __Process()
    {
      //in
      CRalrm.En = EN;
      CRalrm.Mode = MODE;
      CRalrm.F_Id = F_ID;
      CRalrm.Mlen = MLEN;

      // Each ANY is handed over as its byte length, runtime type handle and value pointer, so
      // C_Ralrm reaches the caller's variable through the pointer.
      CRalrm.TInfoTypLen = TINFO.nLength;
      CRalrm.TInfoTypPtr = TINFO.pRuntimeTypeHandle;
      CRalrm.pTInfo = TINFO.pValue;
      CRalrm.AInfoTypLen = AINFO.nLength;
      CRalrm.AInfoTypPtr = AINFO.pRuntimeTypeHandle;
      CRalrm.pAInfo = AINFO.pValue;

      // This call must come after every input field is set and before any output is read back.
      CRalrm.Process();

      //out
      ENO = CRalrm.Eno;
      NEW = CRalrm.New;
      STATUS = CRalrm.Status;
      ID = CRalrm.Id;
      LEN = CRalrm.Len;
    }

    public override bool Prolog(object o)
    {
      // The block's Prolog result is whatever C_Ralrm.Prolog returns, which here is always true.
      return CRalrm.Prolog(o);
    }

    public override void Change(object o)
    {
      CRalrm.Change(o);
    }

    public override void Epilog(object o)
    {
      CRalrm.Epilog(o);
    }
  }


  [Native]
  public class C_Ralrm
  {
    //   natively implemented class which does the process tasks

    public C_Ralrm()
    {
    }
    ~C_Ralrm()
    {
    }

    /// <summary>
    /// These fields are overwritten on every __Process call; RALRM reads back only Len, Id, Status,
    /// Eno and New.
    /// </summary>
    public unsafe void* pTInfo;
    public nuint         TInfoTypPtr;
    public uint          TInfoTypLen;
    public unsafe void* pAInfo;
    public nuint         AInfoTypPtr;
    public uint          AInfoTypLen;
    public uint          F_Id;
    public short          Mode;
    public short          Mlen;
    public short          Len;
    public uint          Id;
    public uint          Status;
    public bool En;
    public bool Eno;
    public bool New;

    public void Process()
    {
    }

    public bool Prolog(object o)
    {
      return true;
    }

    public void Change(object o)
    {
    }

    public void Epilog(object o)
    {
    }
  }
    
}
