/*
 * Declares a callback that carries an event kind and a decimal id, and the enum of its two event
 * kinds.
 */
using Wrapper;
using CommonUtils;

namespace AdminAPI.CC.Properties
{
    public delegate void PropertiesEventHandler(PropertiesEventType EventType, decimal Id);

    public enum PropertiesEventType
    {
        Deleted,
        Created,                
    }
}
