namespace TracePrintGenerated
{
    /// <summary>
    /// Fifteen letter-named members valued 1 to 15 in alphabetical order, with no member at zero;
    /// MAX is 16.
    /// </summary>
    public enum DSS1IE_MDL_ERRORS
    {
        O = 15,
        N = 14,
        M = 13,
        J = 10,
        I = 9,
        G = 7,
        F = 6,
        E = 5,
        D = 4,
        C = 3,
        B = 2,
        A = 1,
        MAX = 16,
        L = 12,
        K = 11,
        H = 8,
    }
}
