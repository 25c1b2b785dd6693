/*
 * Tests that RALRM hands its inputs and ANY in-outs to the handler in its private field CRalrm and
 * copies the handler's outputs back, and that online change called through DcgNonGeneric returns
 * from Prolog with true.
 */
using System.Iec61131Lib;
using System.Reflection;
using RenbeTo;
using Xunit;

public unsafe class RalrmTests
{
  [Fact]
  public void ProcessHandsInputsAndBuffersToHandlerAndReturnsItsOutputs()
  {
    var block = new RALRM();
    // GetField returns null if the field is renamed, so this line then throws before any assertion
    // runs.
    var handler = (C_Ralrm)typeof(RALRM).GetField("CRalrm", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(block);
    byte* tInfo = stackalloc byte[8];
    byte* aInfo = stackalloc byte[16];
    byte* aInfo2 = stackalloc byte[32];
    block.TINFO = new Any { pValue = tInfo, nLength = 8, pRuntimeTypeHandle = 11 };
    block.AINFO = new Any { pValue = aInfo, nLength = 16, pRuntimeTypeHandle = 22 };
    block.EN = true;
    block.MODE = 1;
    block.F_ID = 0x1234;
    block.MLEN = 16;
    // Handler outputs are preset before __Process so the assertion on block outputs can show them
    // copied back.
    handler.Eno = true;
    handler.New = true;
    handler.Status = 0x7000;
    handler.Id = 0x5678;
    handler.Len = 12;
    block.__Init();
    block.__Process();

    Assert.Equal((true, (short)1, 0x1234u, (short)16), (handler.En, handler.Mode, handler.F_Id, handler.Mlen));
    Assert.Equal(((nint)tInfo, 8u, (nuint)11), ((nint)handler.pTInfo, handler.TInfoTypLen, handler.TInfoTypPtr));
    Assert.Equal(((nint)aInfo, 16u, (nuint)22), ((nint)handler.pAInfo, handler.AInfoTypLen, handler.AInfoTypPtr));
    Assert.Equal((true, true, 0x7000u, 0x5678u, (short)12), (block.ENO, block.NEW, block.STATUS, block.ID, block.LEN));

    // A second buffer with different length and handle shows the handler gets AINFO again on each
    // __Process, not just once at __Init.
    block.AINFO = new Any { pValue = aInfo2, nLength = 32, pRuntimeTypeHandle = 33 };
    block.__Process();
    Assert.Equal(((nint)aInfo2, 32u, (nuint)33), ((nint)handler.pAInfo, handler.AInfoTypLen, handler.AInfoTypPtr));
  }

  [Fact]
  public void OnlineChangeThroughBaseTypeReachesHandler()
  {
    // Both blocks are typed as DcgNonGeneric so each call goes through the abstract overrides.
    DcgNonGeneric running = new RALRM();
    DcgNonGeneric next = new RALRM();
    Assert.True(next.Prolog(running));
    next.Change(running);
    next.Epilog(running);
  }
}
