/*
 * Evaluates numeric expressions whose symbols name addresses in a trace record. OnGetSymbolValue
 * first matches a symbol case-insensitively against KerDefinesTraceAddresses; FakeIp gets special
 * handling with an ip or port member. Any other name is looked up in the gap list from TraceMain.
 * The value comes from RecordAddresses at the matched address index and the symbol's bracket
 * index. EvaluateExpression resets two flags that record whether any symbol was unresolvable or
 * missing from the record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Wrapper.TracePrint;
using CommonUtils.Expressions;
using CommonUtils.Expressions.Types;

namespace Wrapper.Trace.Viewer
{
   public class TraceRecordExpression : NumericExpresion
   {
      public const string IPAddressName = "FakeIp";
      public const string AddressName = "ip";
      public const string PortName = "port";
      public const string UnkonwnAddressNamePrefix = "gap";

      /// <summary>
      /// Pairs of an address index and a gap name. The constructor replaces this list with the one
      /// from TraceMain.
      /// </summary>
      private List<KeyValuePair<int, string>> m_gaps = new List<KeyValuePair<int, string>>();
      /// <summary>
      /// Indexed by address index. It must be assigned before evaluation, because OnGetSymbolValue
      /// indexes it directly.
      /// </summary>
      public AddressCollection[] RecordAddresses { get; set; }
      public bool ParsedSuccessfully { get; private set; }
      public bool AllSymbolsAvailable { get; private set; }
      public bool UnknownSymbolsAvailable { get; private set; }

      public TraceRecordExpression()
      {
         AllSymbolsAvailable = true;
         UnknownSymbolsAvailable = false;
         m_gaps = TraceMain.GetAddressesGaps();
      }

      public bool Parse(string expression)
      {
         ParsedSuccessfully = base.Parse(expression);
         return ParsedSuccessfully;
      }

      public bool EvaluateExpression(ref IType Value)
      {
         // Resetting these flags makes them describe only this evaluation, because
         // OnGetSymbolValue only ever moves each flag away from its reset value.
         AllSymbolsAvailable = true;
         UnknownSymbolsAvailable = false;

         return base.EvaluateExpression(ref Value);
      }

      /// <summary>
      /// Every path returns true. A symbol that cannot be resolved yields UnknownType: a bad name
      /// or shape sets UnknownSymbolsAvailable, while a known symbol whose index is at or past the
      /// record's count clears AllSymbolsAvailable.
      /// </summary>
      protected override bool OnGetSymbolValue(Symbol symbol, ref IType Value)
      {
         bool found = false;
         int addressIndex = -1;
         SymbolName symbolName = symbol.Subnames[0];
         // Only the first bracket index is used: "x[2]" gives 2, and a plain "x" gives 0.
         int index = (symbolName.Indexes.Count > 0) ? symbolName.Indexes[0] : 0;

         //Search text in  enumerator TracePrintGenerated.KerDefinesTraceAddresses
         TracePrintGenerated.KerDefinesTraceAddresses addr;
         if (Enum.TryParse(symbolName.Name, true, out addr))
         {
            found = true;
            addressIndex = (int) addr;

            if( addr.ToString().ToLower() == IPAddressName.ToLower())
            {
               // FakeIp must have exactly one member, for example FakeIp.ip or FakeIp[1].port.
               if (symbol.Subnames.Count != 2)
               {
                  Value = new UnknownType();
                  UnknownSymbolsAvailable = true;
                  return true;
               }
               
               SymbolName subSymbolName = symbol.Subnames[1];
               // The member name is compared in lower case, so "IP" and "Port" are accepted too. A
               // member with its own index is rejected.
               if ((subSymbolName.Name.ToLower() != AddressName && subSymbolName.Name.ToLower() != PortName) || subSymbolName.Indexes.Count > 0)
               {
                  Value = new UnknownType();
                  UnknownSymbolsAvailable = true;
                  return true;
               }

               if (index < RecordAddresses[(int)addr].Count)
               {
                  TraceRecordElementBaseType addressElement = RecordAddresses[(int)addr].Addr[index];
                  switch (subSymbolName.Name.ToLower())
                  {
                     case AddressName:
                        {
                           TraceRecordElementBaseType addressVar = addressElement.GetMember(AddressName, false);
                           // The ip value is read from the second element's first child and must
                           // parse as an Int32.
                           if (addressVar.Elements.Count >= 2 && addressVar.Elements[1].Elements.Count >= 1)
                           {
                              TraceRecordElementBase valueElement = addressVar.Elements[1].Elements[0];
                              int addressVal;
                              if (Int32.TryParse(valueElement.ToString(), out addressVal))
                              {
                                 Value = new IPv4Type(new IPv4Address((addressVal >> 24) & 0xFF, (addressVal >> 16) & 0xFF, (addressVal >> 8) & 0xFF, addressVal & 0xFF));
                                 return true;
                              }
                           }
                           Value = new UnknownType();
                           return true;
                        }
                     
                     case PortName:
                        {
                           TraceRecordElementBaseType addressVar = addressElement.GetMember(PortName, false);
                           long portVal;
                           if (Int64.TryParse(addressVar.ToString(), out portVal))
                           {
                              Value = new LongType(portVal);
                              return true;
                           }
                           Value = new UnknownType();
                           return true;
                        }
                  }

                  Value = new UnknownType();
                  return true;
               }

               Value = new UnknownType();
               AllSymbolsAvailable = false;
               return true;
            }
         }

         //Search text in the list of address gaps
         if (!found)
         {
            // If no gap matches, FirstOrDefault returns a default pair whose Value is null, which
            // the next check catches.
            var valuePair = m_gaps.FirstOrDefault(g => g.Value.ToLower() == symbolName.Name.ToLower());
            if (!string.IsNullOrEmpty(valuePair.Value))
            {
               found = true;
               addressIndex = valuePair.Key;
            }
         } //if (!found)

         if (found)
         {
            // Symbols other than FakeIp take no members.
            if (symbol.Subnames.Count > 1)
            {
               Value = new UnknownType();
               UnknownSymbolsAvailable = true;
               return true;
            }

            if (index < RecordAddresses[addressIndex].Count)
            {
               TraceRecordElementBaseType addressElement = RecordAddresses[addressIndex].Addr[index];
               try
               {
                  // Enum elements supply their numeric ValueLong. Other elements must have text
                  // that parses as Int64. Any exception is swallowed and yields UnknownType.
                  if (addressElement is TraceRecordElementEnum)
                  {
                     Value = new LongType((addressElement as TraceRecordElementEnum).ValueLong);
                     return true;
                  }
                  else
                  {
                     long val;
                     if (Int64.TryParse(addressElement.ToString(), out val))
                     {
                        Value = new LongType(val);
                        return true;
                     }
                  }
               }
               catch (Exception)
               { }

               Value = new UnknownType();
               return true;
            }

            // The address is known, but this record holds fewer entries than the index requires.
            Value = new UnknownType();
            AllSymbolsAvailable = false;
            return true;
         }

         // The name matched neither an enum member nor a gap.
         Value = new UnknownType();
         UnknownSymbolsAvailable = true;
         return true;
      }

      protected override void OnError(NumericExpresionError ErrorCode, int position, params object[] Pars)
      {
         base.OnError(ErrorCode, position, Pars);
      }
   }
}
