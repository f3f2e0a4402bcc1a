namespace TracePrintGenerated {
     /// <summary>
     /// STOP = 0 is the zero value. States run 0 to 4, and MAX = 5 is the bound.
     /// </summary>
     public enum ZENLAVIK_E_FILE_TDM_PLAYER_STATE {

        // State enumeration
        STOP = 0,

        MAX = 5,

        RUN = 4,

        START_REQ = 3,

        RESTART_REQ = 2,

        // The zenlavik E file tdm player state stop request
        STOP_REQ = 1,
    }
}
