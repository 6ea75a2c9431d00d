using System;

namespace PrisaTix
{
    /// <summary>
    /// The extended printer definition byte, one check box a bit (see EP_DefinitionBitsBase).
    /// </summary>
    public class EP_DefinitionBitsExt : EP_DefinitionBitsBase
    {
        public byte PrinterDefinitionBitsExt
        {
            get { return Bits; }
            set { Bits = value; }
        }
    }
}
