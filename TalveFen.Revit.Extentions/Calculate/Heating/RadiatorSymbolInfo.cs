/*
 * Pairs a Revit family symbol with a power and a length value, and renders all three as one
 * semicolon-separated line of text.
 */
using Autodesk.Revit.DB;

namespace TalveFen.Revit.Extentions.Calculate.Heating
{
    public class RadiatorSymbolInfo
    {
        public FamilySymbol symbol;
        public double Power;
        public double Length;
        public RadiatorSymbolInfo(FamilySymbol symbol, double Power, double Length)
        {
            this.symbol=symbol;
            this.Power=Power;
            this.Length=Length;
        }
        public override string ToString()
        {
            // Needs a non-null symbol, and the numbers follow the current culture's formatting,
            // giving for example "symbolId=12;Power=1.5;Length=0.6".
            return "symbolId="+symbol.Id.ToString()+";Power="+Power.ToString()+";Length="+Length.ToString();
        }
    }
}
