namespace TracePrintGenerated
{
    /// <summary>
    /// One entry of UsedModuleGeneratedDescriptors.Modules: the module's name is its only field, so
    /// the table's early entries can be filled by assigning Name alone.
    /// </summary>
    public struct UsedModuleGeneratedDescriptor
    {
        public string Name;

        public UsedModuleGeneratedDescriptor(string a_Name)
        {
            Name = a_Name;
        }
    }
}
