/*
 * Holds a station record and exposes its fields by name through the IDbXmlStruct interface. Set
 * and Get map member names to fields with a switch.
 */
using Wrapper;

namespace AdminAPI.CC.Add
{
    public class CCStation : IDbXmlStruct
    {
        public decimal Id;
        public string Name;
        public string Contact;
        public bool ResendMsg;
        public decimal Prefix;
        public decimal UserId;
        public string StationClass;

        public CCStation(string name)
        {
            Name = name;
        }

        /// <summary>
        /// Unknown names are ignored. The value must already have the field's exact type, since
        /// each case casts directly; for example Prefix needs a boxed decimal, or the cast throws.
        /// </summary>
        public void Set(string member, object value)
        {
            switch (member)
            {
            case "Id":
                Id = (decimal)value;
                break;
        	case "Name":
                    Name = (string)value;
                    break;
            case "Contact":
                    Contact = (string)value;
                    break;
            case "Prefix":
                    Prefix = (decimal)value;
                    break;
            case "ResendMsg":
                    ResendMsg = (bool)value;
                    break;
            case "StationClass":
                    StationClass = (string)value;
                    break;
            }
        }

        public object Get(string member)
        {
            // Names the switch does not cover return null.
            switch (member)
            {
            case "Id":
                    return Id;
            case "Name":
                    return Name;
            case "Contact":
                    return Contact;
            case "Prefix":
                    return Prefix;
            case "ResendMsg":
                    return ResendMsg;
            case "StationClass":
                    return StationClass;
            }
            return null;
        }

        /// <summary>
        /// Reports every member name as present, including names that Get answers with null.
        /// </summary>
        public bool Has(string member)
        {
            return true;
        }
    }
}
