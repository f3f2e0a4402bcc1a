/*
 * Holds one softphone button definition as plain public fields: a title, a function string, three
 * decimal parameters and one string parameter. The fields are either set together through the full
 * constructor or left at defaults.
 */
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace AdminAPI.SP
{
    public class SPButton
    {
        public string m_Title;
        public string m_Function;
        
        public decimal m_IntPar_0;
        public decimal m_IntPar_1;
        public decimal m_IntPar_2;
        public string m_CharPar;

        public SPButton()
        {
            m_Title = null;
            m_Function = null;

            m_IntPar_0 = 0;
            // The parameterless form starts the second numeric parameter at -1, unlike the other
            // two, which start at 0.
            m_IntPar_1 = -1;
            m_IntPar_2 = 0;
            m_CharPar = null;
        }

        public SPButton(string title, string function, decimal par_0, decimal par_1, decimal par_2, string par)
        {
            m_Title = title;
            m_Function = function;

            m_IntPar_0 = par_0;
            m_IntPar_1 = par_1;
            m_IntPar_2 = par_2;
            m_CharPar = par;
        }
    }
}
