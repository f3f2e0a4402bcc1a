/*
 * Base node of the parsed trace-record tree. Each element adds itself to its owner's element list
 * on construction, and parsing runs in phases. Parse reads an element's own contents, while union
 * contents and offset-pointer targets are resolved later by ParseUnions and ParseOffsetPointers.
 * These walk down the tree guided by flags that child elements raise on their owners. Trace
 * addresses are parsed only once no pending union remains below an element. A failed parse
 * detaches the element from its owner and records it on the parser before the exception is passed
 * on.
 */
using System;
using System.Collections.Generic;

namespace Wrapper.TracePrint
{
    public abstract class TraceRecordElementBase : ITraceRecordElementOwner
    {
        private ITraceRecordElementOwner m_Owner;
        /// <summary>
        /// Position in the owner's list at construction time; NextInOwner uses it to find the
        /// following sibling.
        /// </summary>
        public int OwnerIndex;
        private bool m_ParseException = false;

        private List<TraceRecordElementBase> m_Elements;
        private bool m_ContainsUnion = false;
        protected bool m_ContainsOffsetPointer = false;

        private bool m_IsOffsetPointer = false;

        public bool ParseException
        {
            get { return m_ParseException; }
        }

        public TraceRecordParser Parser
        {
            get { return m_Owner.Parser; }
        }

        public TraceRecordElementBase ElementParent
        {
            get { return m_Owner as TraceRecordElementBase; }
        }

        public TraceRecordElementBaseType ElementTypeParent
        {
            get { return m_Owner as TraceRecordElementBaseType; }
        }

        public List<TraceRecordElementBase> OwnedList
        {
            get { return m_Owner.Elements; }
        }

        public TraceRecordElementBase NextInOwner
        {
            get
            {
                if (OwnedList.Count > OwnerIndex + 1)
                    return OwnedList[OwnerIndex + 1];
                return null;
            }
        }

        /// <summary>
        /// Created on first access with room for 16 children. The union and pointer walks test the
        /// field directly, so they never create empty lists.
        /// </summary>
        public List<TraceRecordElementBase> Elements
        {
            get 
            {
                if (m_Elements == null)
                    m_Elements = new List<TraceRecordElementBase>(16);
                return m_Elements;
            }
        }

        public bool ContainsUnion
        {
            get { return m_ContainsUnion; }
            // Setting true latches the flag and also sets it on the owner, which for an element
            // owner passes it further up. Setting false is ignored.
            set
            {
                if (value)
                {
                    m_ContainsUnion  = true;
                    m_Owner.ContainsUnion = m_ContainsUnion;
                }
            }
        }

        public virtual bool ContainsOffsetPointer
        {
            get { return m_ContainsOffsetPointer; }
            set
            {
                if (value)
                {
                    m_ContainsOffsetPointer = true;
                    m_Owner.ContainsOffsetPointer = m_ContainsOffsetPointer;
                }
            }
        }

        public bool IsOffsetPointer
        {
            get { return m_IsOffsetPointer; }
            // Marks this element and sets ContainsOffsetPointer on its owner rather than on
            // itself, so the owner's ParseOffsetPointers finds it.
            set
            {
                if (value)
                {
                    m_IsOffsetPointer = true;
                    m_Owner.ContainsOffsetPointer = m_IsOffsetPointer;
                }
            }
        }

        public TraceRecordElementBase(ITraceRecordElementOwner Owner)
        {
            m_Owner = Owner;
            // The element is added to the owner's list before parsing, so list order is
            // construction order and OwnerIndex is the last slot.
            OwnedList.Add(this);
            OwnerIndex = OwnedList.Count - 1;
        }

        public void Parse()
        {
            try
            {
                ParseContents();

                // While a union is pending, trace addresses are left to ParseUnions, which parses
                // them after the unions are resolved.
                if (!ContainsUnion)
                    ParseTraceAddresses();
            }
            catch (Exception ex)
            {
                m_ParseException = true;
                OwnedList.Remove(this);
                Parser.ElementWithException = this;
                throw ex;
            }
        }

        protected virtual void ParseTraceAddresses()
        {
        }

        protected virtual void ParseContents()
        {
            throw new NotImplementedException();
        }

        internal void ParseUnions()
        {
            while (ContainsUnion)
            {
                // The flag is cleared before the scan, so a union raised during the pass sets it
                // again through the setter and triggers another pass.
                m_ContainsUnion = false;

                if (m_Elements != null)
                {
                    foreach (TraceRecordElementBase OwnedElement in Elements)
                    {
                        TraceRecordElementUnion eUnion = OwnedElement as TraceRecordElementUnion;
                        if (eUnion != null)
                            eUnion.ParseUnionContents();
                        if (OwnedElement.ContainsUnion)
                            OwnedElement.ParseUnions();
                    }
                }
            }

            ParseTraceAddresses();
        }

        internal void ParseOffsetPointers()
        {
            while (ContainsOffsetPointer)
            {
                m_ContainsOffsetPointer = false;

                if (m_Elements != null)
                {
                    foreach (TraceRecordElementBase OwnedElement in Elements)
                    {
                        if (OwnedElement.IsOffsetPointer)
                        {
                            // Clearing the flag first keeps the pointer from being followed twice.
                            // Its content is parsed between the parser's StoreBoundary and
                            // SetBoundary calls.
                            OwnedElement.m_IsOffsetPointer = false;
                            Parser.StoreBoundary();

                            OwnedElement.ParseOffsetPointerContent();

                            Parser.SetBoundary();
                        }

                        if (OwnedElement.ContainsOffsetPointer)
                            OwnedElement.ParseOffsetPointers();
                    }
                }
            }

            ParseTraceAddresses();
        }

        /// <summary>
        /// Does nothing unless a derived element overrides it.
        /// </summary>
        public virtual void ParseOffsetPointerContent()
        {
        }
    }
}
