/*
 * Maps each stack type to one or more image file names and turns a name into an index in a
 * TreeView ImageList for the user's language. GetStackImagesDef scans Defs for the first entry
 * with the given stack and returns null when there is none; PortTreeItem calls it and then calls
 * GetImageIndex on the result.
 */
using System.Windows.Forms;
using AdminAPI.CC.Common;

namespace AdminAPI.CC.Ports {
    /**
     *	Drzi definici ikony stacku.
     */
    public static class PortsStackImagesDefs {
        /**
         *	Drzi popis stacku.
         */
        public static PortStackImagesDefs[] Defs = {
            new PortStackImagesDefs(StackType.Asl, "port_asl_cz.png", "port_asl_en.png"),
            new PortStackImagesDefs(StackType.Avl, "port_avl_cz.png", "port_avl_en.png"),
            new PortStackImagesDefs(StackType.Cornet, "port_cornet.png"),
            new PortStackImagesDefs(StackType.SipGateway, "port_sip_g.png"),
            new PortStackImagesDefs(StackType.SipProxy, "port_sip_p.png"),
            new PortStackImagesDefs(StackType.E1, "port_isdn_e1.png"),
            new PortStackImagesDefs(StackType.Pri, "port_isdn_bri.png"),
            new PortStackImagesDefs(StackType.None, "PortType.png"),
            new PortStackImagesDefs(StackType.Gsm, "port_gsm.png"),
            new PortStackImagesDefs(StackType.Smtp, "port_smtp.png"),
            new PortStackImagesDefs(StackType.Smtpd, "port_smtpd.png"),
        };

        /**
         *	Vrati definici pouzivaneho stacku.
         */
        public static PortStackImagesDefs GetStackImagesDef(StackType stack)
        {
            // Linear scan; the first entry wins if a stack appears twice.
            foreach (PortStackImagesDefs def in Defs)
            {
                if (def.m_Stack == stack) return def;
            }

            return null;
        }
    }

    /**
     *	Popis ikony pre port.
     */
    public class PortStackImagesDefs
    {
        public StackType m_Stack;
        public string[] m_Images;

        public PortStackImagesDefs(StackType stack, params string[] images)
        {
            /* Pre jazyk pouzivaj obrazok _lang. Ak sa nenajde,
                   natiahne sa defaultny obrazok.*/
            m_Stack = stack;
            // An entry with one name uses it for every language; the first name is always the
            // fallback.
            m_Images = images;
        }

        public int GetImageIndex(ImageList image_list, string lang)
        {
            // Hladaj defaultny obrazok.
            string def_image = null;

            // Hladaj navrh na ikonu pre dany jazyk.
            foreach (string image_name in m_Images)
            {
                // The match ignores case and looks for "_" plus the language code; the last
                // matching name wins. Example: Asl with "en" picks "port_asl_en.png", while an
                // unlisted code falls back to "port_asl_cz.png".
                if (image_name.ToUpper().IndexOf("_" + lang.ToUpper()) > -1)
                {
                    def_image = image_name;
                }
            }

            def_image = (def_image == null) ? m_Images[0] : def_image;

            // Image keys are compared ignoring case; -1 means the chosen file is not a key in the
            // list.
            for (int i = 0; i < image_list.Images.Count; i++)
            {
                if (image_list.Images.Keys[i].ToString().ToUpper() == def_image.ToUpper())
                    return i;
            }

            return -1;
        }
    }
}
