/*
 * Eleven virtual string slots, Data1 through Data11. The class gives them no meaning of their own,
 * so whatever each slot holds is set by the code that fills it. Each slot can be overridden by a
 * derived type.
 */
namespace integradorcore.Models
{
    public class MerchantLogErros
    {
        public MerchantLogErros() { }

        public virtual string Data1 { get; set; }
        public virtual string Data2 { get; set; }
        public virtual string Data3 { get; set; }
        public virtual string Data4 { get; set; }
        public virtual string Data5 { get; set; }
        public virtual string Data6 { get; set; }
        public virtual string Data7 { get; set; }
        public virtual string Data8 { get; set; }
        public virtual string Data9 { get; set; }
        public virtual string Data10 { get; set; }
        public virtual string Data11 { get; set; }
    }
}
