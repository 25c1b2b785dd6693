// Does the Eclr runtime's part for RALRM: creates and binds the block, cycles it, and runs an online change.
using System;
using System.Iec61131Lib;
using RenbeTo;

unsafe
{
  byte* tInfo = stackalloc byte[8];
  byte* aInfo = stackalloc byte[64];
  var block = new RALRM();
  block.TINFO = new Any { pValue = tInfo, nLength = 8, pRuntimeTypeHandle = 1 };
  block.AINFO = new Any { pValue = aInfo, nLength = 64, pRuntimeTypeHandle = 2 };
  block.EN = true;
  block.MODE = 0;
  block.F_ID = 1;
  block.MLEN = 64;
  block.__Init();
  for (int cycle = 1; cycle <= 2; cycle++)
  {
    block.__Process();
    Console.WriteLine($"cycle {cycle}: ENO={block.ENO} NEW={block.NEW} STATUS={block.STATUS} ID={block.ID} LEN={block.LEN}");
  }

  DcgNonGeneric next = new RALRM();
  bool prolog = next.Prolog(block);
  Console.WriteLine($"online change: Prolog={prolog}");
  if (prolog)
  {
    next.Change(block);
  }
  next.Epilog(block);
}
