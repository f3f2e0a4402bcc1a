/*
 * Holds a fixed table that pairs an integer code with a display name, each tagged with a
 * KerDefinesGeneratedTypes kind. Each row of the table is an OrdinalNamesGeneratedDescriptor.
 * Every row in the shown table uses KER_E_LANG_ID, so today the table only holds language names.
 * The static array Desc is filled once, by the type's static initialization, the first time Desc
 * is used. Nothing in this file searches the table. Code that needs a name for a code walks Desc,
 * unboxes each element to OrdinalNamesGeneratedDescriptor, and compares IdEnum and Value. The rows
 * are listed roughly by name rather than by Value, so a search by number has to scan them in order
 * rather than use binary search.
 */
namespace TracePrintGenerated { // Определение класса ordinal описателя:
  public struct OrdinalNamesGeneratedDescriptor 
  { 
    /// <summary>
    /// Ed.Longdesc: Id is of type KerDefinesGeneratedTypes(Enum)
    /// </summary>
    public KerDefinesGeneratedTypes IdEnum; 
    /// <summary>
    /// Ed.Longdesc: Value is integer 
    /// </summary>
    public int Value; 
    /// <summary>
    /// Ed.Longdesc: String Name 
    /// </summary>
    public string Name;  
    /// <summary>
    /// Sets all three fields from its arguments in the order they are declared, with no checks or
    /// conversions, so whatever a caller passes is what the table row holds. This is the only way
    /// the shown table builds its rows: each entry in Desc is one call to this constructor, and
    /// that call is then boxed into the ValueType array. A C# struct constructor must assign every
    /// field before it returns. If a new field is added to the struct, this constructor has to
    /// assign it too, or the code will not compile.
    /// </summary>
    public OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes a_IdEnum, int a_Value, string a_Name)
     { IdEnum = a_IdEnum; 
       // The integer is stored exactly as passed, with no range or uniqueness check. If two rows
       // ever share a kind and a Value, a search over Desc will find whichever comes first in the
       // array. For example, 3082 sits at its own position and is matched by exact comparison
       // only.
       Value  = a_Value;
       // Only the string reference is stored, so the row and the caller share one immutable
       // string. A null or empty name is accepted here. Code that prints Name should expect that,
       // because nothing in the struct replaces a missing name with a default.
       Name   = a_Name;
     } // end of constructor 
// Generated table of structures:
   public static  System.ValueType[] Desc = 
   { new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  1078 , "Afrikaans"           ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  1052 , "Albanian"            ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  1025 , "Arabic(Saudi Arabia)" ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  2049 , "Arabic(Iraq)"         ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  3073 , "Arabic(Egypt)"        ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  4097 , "Arabic(Libya)"        ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  5121 , "Arabic(Algeria)"      ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  6145 , "Arabic(Morocco)"      ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  7169 , "Arabic(Tunisia)"      ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  8193 , "Arabic(Oman)"         ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  9217 , "Arabic(Yemen)"        ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID , 10241 , "Arabic(Syria)"        ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID , 11265 , "Arabic(Jordan)"       ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID , 12289 , "Arabic(Lebanon)"      ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID , 13313 , "Arabic(Kuwait)"       ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID , 14337 , "Arabic(U.A.E.)"       ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID , 15361 , "Arabic(Bahrain)"      ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID , 16385 , "Arabic(Qatar)"        ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  1069 , "Basque"               ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  1026 , "Bulgarian"            ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  1059 , "Belarusian"           ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  1027 , "Catalan"              ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  1028 , "Chinese(Taiwan Region)" ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  2052 , "Chinese(PRC)"         ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  3076 , "Chinese(Hong Kong SAR, PRC)" ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  4100 , "Chinese(Singapore)"   ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  1050 , "Croatian"             ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  1029 , "Czech"                ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  1030 , "Danish"               ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  1043 , "Dutch(Standard)"      ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  2067 , "Dutch(Belgian)"       ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,     9 , "English"              ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  1033 , "English(United States)" ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  2057 , "English(British)"      ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  3081 , "English(Australian)"   ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  4105 , "English(Canadian)"     ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  5129 , "English(New Zealand)"  ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  6153 , "English(Ireland)"      ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  7177 , "English(South Africa)" ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  8201 , "English(Jamaica)"      ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  9225 , "English(Caribbean)"    ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID , 10249 , "English(Belize)"       ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID , 11273 , "English(Trinidad)"     ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  1061 , "Estonian"              ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  1080 , "Faeroese"              ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  1065 , "Farsi"                 ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  1035 , "Finnish"               ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  1036 , "French(Standard)"     ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  2060 , "French(Belgian)"       ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  3084 , "French(Canadian)"      ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  4108 , "French(Swiss)"         ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  5132 , "French(Luxembourg)"    ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  1084 , "Gaelic(Scots)"         ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  2108 , "Gaelic(Irish)"         ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  1031 , "German(Standard)"      ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  2055 , "German(Swiss)"         ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  3079 , "German(Austrian)"      ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  4103 , "German(Luxembourg)"    ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  5127 , "German(Liechtenstein)" ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  1032 , "Greek"                ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  1037 , "Hebrew"               ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  1081 , "Hindi"                ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  1038 , "Hungarian"            ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  1039 , "Icelandic"            ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  1057 , "Indonesian"           ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  1040 , "Italian(Standard)"     ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  2064 , "Italian(Swiss)"        ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  1041 , "Japanese"              ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  1042 , "Korean"                ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  2066 , "Korean(Johab)"         ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  1062 , "Latvian"              ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  1063 , "Lithuanian"           ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  1071 , "Macedonian"           ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  1086 , "Malaysian"            ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  1082 , "Maltese"              ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  1044 , "Norwegian(Bokmal)"    ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  2068 , "Norwegian(Nynorsk)"   ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  1045 , "Polish"               ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  2070 , "Portuguese(Standard)" ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  1046 , "Portuguese(Brazilian)" ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  1047 , "Rhaeto-Romanic"        ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  1048 , "Romanian"             ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  2072 , "Romanian(Moldavia)"   ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  1049 , "Russian"              ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  2073 , "Russian(Moldavia)"    ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  1083 , "Sami(Lappish)"        ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  3098 , "Serbian(Cyrillic)"    ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  2074 , "Serbian(Latin)"       ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  1051 , "Slovak"               ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  1060 , "Slovenian"            ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  1070 , "Sorbian"              ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  1034 , "Spanish(Spain - Traditional Sort)" ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  2058 , "Spanish(Mexican)"     ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  3082 , "Spanish(Spain - Modern Sort)" ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  4106 , "Spanish(Guatemala)"    ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  5130 , "Spanish(Costa Rica)"   ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  6154 , "Spanish(Panama)"       ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  7178 , "Spanish(Dominican Republic)" ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  8202 , "Spanish(Venezuela)"    ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  9226 , "Spanish(Colombia)"     ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID , 10250 , "Spanish(Peru)"         ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID , 11274 , "Spanish(Argentina)"    ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID , 12298 , "Spanish(Ecuador)"      ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID , 13322 , "Spanish(Chile)"        ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID , 14346 , "Spanish(Uruguay)"      ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID , 15370 , "Spanish(Paraguay)"     ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID , 16394 , "Spanish(Bolivia)"      ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID , 17418 , "Spanish(El Salvador)"  ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID , 18442 , "Spanish(Honduras)"     ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID , 19466 , "Spanish(Nicaragua)"    ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID , 20490 , "Spanish(Puerto Rico)"   ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  1072 , "Sutu"                  ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  1053 , "Swedish"               ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  2077 , "Swedish(Finland)"      ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  1054 , "Thai"                  ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  1073 , "Tsonga"                ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  1074 , "Tswana"                ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  1055 , "Turkish"               ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  1058 , "Ukrainian"             ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  1056 , "Urdu"                  ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  1075 , "Venda"                 ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  1066 , "Vietnamese"            ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  1076 , "Xhosa"                 ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  1085 , "Yiddish"               ),
     new OrdinalNamesGeneratedDescriptor(KerDefinesGeneratedTypes.KER_E_LANG_ID ,  1077 , "Zulu"                  ) };
  }
}
