/*
 * Its registrar adds nothing, so no formatter is tied to this module.
 */
namespace Wrapper.TracePrint.Modules.DefsGenExamples
{
    class TracePrintModuleRegistrar : ITracePrintRegistrar
    {
        public void Registrar(TracePrintRegistrar R)
        {
        }
    }
}
