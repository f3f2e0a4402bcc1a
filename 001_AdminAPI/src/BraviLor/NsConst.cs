/*
 * Declares enums for board info kinds, board positions and board models; none sets explicit
 * values, so each counts from 0 in declaration order, and reordering members changes their
 * numbers.
 */
using System.Windows.Forms;
using System.Xml.Serialization;
using Wrapper;
using CommonUtils;
using AdminAPI;
using AdminAPI.CC.Ports;

namespace BraviLor {
			public enum BoardInfoType {
			None,
			Ports,
			Res,
			Lans
		}
			public enum BoardPosType {
			Cpu,
			Ext,
			Switch,
			Port,
			CpuExt,
			PortExt
		}
			/// <summary>
			/// Max follows SierraUmts4, which is 37, so Max's value of 38 equals the number of
			/// board models listed before it.
			/// </summary>
			public enum BoardType {
			Cpu,
			CpuExt,
			Switch,
			Quad1,
			Quad2,
			Quad4,
			Quad1Sw,
			Quad2Sw,
			Quad4Sw,
			Quad2SwRele,
			Quad4SwRele,
			Surf1,
			Surf4,
			Rele4Aux4,
			Rele8Aux4,
			Rele8Aux8,
			Avl8,
			Avl4Asl4,
			Bri8,
			Cornet8,
			Bri8Combo,
			Cornet8Combo,
			Cornet4Bri4,
			Tc35Gsm1,
			Tc35Gsm2,
			Tc35Gsm4,
			Tc35Gsm1Data,
			Tc35Gsm2Data,
			Tc35Gsm4Data,
			Mc55Gsm1,
			Mc55Gsm2,
			Mc55Gsm4,
			Mc55Gsm1Data,
			Mc55Gsm2Data,
			Mc55Gsm4Data,
			SierraUmts1,
			SierraUmts2,
			SierraUmts4,
			Max
		}
}
