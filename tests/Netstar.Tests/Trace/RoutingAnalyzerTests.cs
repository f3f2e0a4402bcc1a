using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TracePrintGenerated;
using Wrapper;
using Wrapper.TracePrint;
using Xunit;

namespace Netstar.Tests.Trace
{
	/// <summary>
	/// The routing analyzer over hand-made call-processing messages: a call comes in on port 2
	/// (CR 0x1a), is accepted for station 7 and user 4, gets its called number and is routed;
	/// the analyzer page lists the call and shows its routing tree.
	/// </summary>
	public class RoutingAnalyzerTests
	{
		static byte[] Record(uint Time, KerDefinesTraceIds Id, byte[] Body)
		{
			MemoryStream S = new MemoryStream();
			BinaryWriter W = new BinaryWriter(S);
			W.Write((ushort)Body.Length); W.Write((ushort)0); W.Write(Time); W.Write((ushort)Id); W.Write((ushort)0);
			W.Write(Body);
			return S.ToArray();
		}

		/// <summary>
		/// An IE: id and length, then the body; both start at the core's alignment (8).
		/// </summary>
		static byte[] Ie(KerDefinesIEs Id, byte[] Body)
		{
			MemoryStream S = new MemoryStream();
			BinaryWriter W = new BinaryWriter(S);
			W.Write((ushort)Id); W.Write((ushort)Body.Length); W.Write(0); W.Write(Body);
			while (S.Length % 8 != 0)
				W.Write((byte)0);
			return S.ToArray();
		}

		static byte[] Ie(KerDefinesIEs Id, params int[] Words)
		{
			return Ie(Id, Words.SelectMany(BitConverter.GetBytes).ToArray());
		}

		static byte[] Number(KerDefinesIEs Id, string Digits)
		{
			return Ie(Id, new byte[] { 0, 0, 0, 0 }.Concat(Encoding.ASCII.GetBytes(Digits + "\0")).ToArray());
		}

		static byte[] Msg(uint Time, KerDefinesTraceIds TraceId, KerDefinesMessGroups Group, int MessId, params byte[][] Ies)
		{
			MemoryStream S = new MemoryStream();
			BinaryWriter W = new BinaryWriter(S);
			byte[] Body = Ies.SelectMany(b => b).ToArray();
			W.Write((ushort)Group); W.Write((ushort)MessId); W.Write(Body.Length); W.Write(5); W.Write(7);
			W.Write(Body);
			return Record(Time, TraceId, S.ToArray());
		}

		const int Cr = 0x1a;

		static byte[] Setup(uint Time = 100)
		{
			return Msg(Time, KerDefinesTraceIds.CP_MESS, KerDefinesMessGroups.CP, (int)KER_MESS_ENUM_CP.CP_SETUP_IND,
				Ie(KerDefinesIEs.CP_IE_CR, Cr), Ie(KerDefinesIEs.IE_PS_VIRT_ADDR, 0x1234));
		}

		static byte[] Accept()
		{
			return Msg(110, KerDefinesTraceIds.CCR_MESS, KerDefinesMessGroups.CCR, (int)KER_MESS_ENUM_CCR.CCR_PORT_IN_CALL_ACCEPT_CONF,
				Ie(KerDefinesIEs.CCR_IE_ADR, Cr, 3, (int)CC_E_DEST_TYPE.PORT, 2),
				Number(KerDefinesIEs.CP_IE_CALLING_ADDRESS, "5551234"),
				Ie(KerDefinesIEs.CC_IE_DEST_INFO, 2, 1, 7, 1, 4));
		}

		static byte[] Route(uint Time, int DestType, int DestId, params byte[][] Ies)
		{
			return Msg(Time, KerDefinesTraceIds.CCR_MESS, KerDefinesMessGroups.CCR, (int)KER_MESS_ENUM_CCR.CCR_ROUTE_CONF,
				new[] { Ie(KerDefinesIEs.CCR_IE_ADR, Cr, 3, DestType, DestId) }.Concat(Ies).ToArray());
		}

		/// <summary>
		/// Opens the records as a trace, starts the analyzers from the analyzer page and returns the
		/// routing page's display.
		/// </summary>
		static RoutingDisplay Analyze(params byte[][] Records)
		{
			return Analyze(new TraceMain(), Records);
		}

		static RoutingDisplay Analyze(TraceMain M, params byte[][] Records)
		{
			byte[] Data = Records.SelectMany(r => r).ToArray();
			Wrapper.Trace.TraceTab Tab = new Wrapper.Trace.TraceTab();
			Tab.Init(M);
			M.AddRecords(new MemoryStream(Data), Data.Length, true, false, null);
			TraceAnalyzerManager Tm = Tab.traceAnalyzerManagerViewer1.TraceAnalyzerManager;
			Tm.m_Preferences.m_Mode = TraceAnalyzerMode.OnTheFly;
			Tm.m_Preferences.m_UseDb = false;
			Tm.SetActive("RoutingAnalyzer", true);
			Form F = new Form();
			Tab.Dock = DockStyle.Fill;
			F.Controls.Add(Tab);
			F.Show();
			Tab.tabTrace.SelectedIndex = 1;
			Find<Button>(Tab).First(b => b.Name == "StartStop").PerformClick();
			RoutingDisplay D = Find<RoutingDisplay>(Tab).Single();
			((TabControl)D.Parent.Parent).SelectedTab = (TabPage)D.Parent;
			return D;
		}

		static IEnumerable<T> Find<T>(Control C) where T : Control
		{
			foreach (Control Child in C.Controls)
			{
				if (Child is T)
					yield return (T)Child;
				foreach (T Found in Find<T>(Child))
					yield return Found;
			}
		}

		static List<string> Tree(RoutingDisplay D)
		{
			D.m_List.Items[0].Selected = true;
			List<string> Lines = new List<string>();
			Action<TreeNodeCollection, string> Walk = null;
			Walk = (Nodes, Indent) =>
			{
				foreach (TreeNode N in Nodes)
				{
					Lines.Add(Indent + N.Text);
					Walk(N.Nodes, Indent + "  ");
				}
			};
			Walk(D.m_Tree.Nodes, "");
			return Lines;
		}

		[Fact]
		public void AnalyzerPageListsTheCallAndShowsItsRouting()
		{
			RoutingDisplay D = Analyze(Setup(), Accept(),
				Msg(120, KerDefinesTraceIds.CC_MESS, KerDefinesMessGroups.CC, (int)KER_MESS_ENUM_CC.CC_INFO_IND,
					Ie(KerDefinesIEs.CC_IE_ADR, Cr), Number(KerDefinesIEs.CP_IE_CALLED_ADDRESS, "200")),
				Route(130, (int)CC_E_DEST_TYPE.ROUTER, 9, Ie(KerDefinesIEs.CC_IE_DESTINATION_ID, (int)CC_E_DEST_TYPE.PORT, 5)),
				Msg(150, KerDefinesTraceIds.CP_MESS, KerDefinesMessGroups.CP, (int)KER_MESS_ENUM_CP.CP_RELEASE_CONF,
					Ie(KerDefinesIEs.CP_IE_CR, Cr)));

			Assert.Equal(1, D.m_List.Items.Count);
			ListViewItem Row = D.m_List.Items[0];
			Assert.DoesNotContain("inf", Row.Text);
			Assert.Equal(new[] { "26", "4660", "2", "1", "4", "7", "5551234", "200" },
				Enumerable.Range(1, 8).Select(i => Row.SubItems[i].Text));
			// the incoming leg (port, station, user, built at accept time) carries the first route
			Assert.Equal(new[] { "PORT[2] <- CR:26", "  STATION[7]", "    USER[4]", "      PORT[5]" }, Tree(D));
		}

		/// <summary>
		/// The destinations of a route: several in one IE, by id or by service name, and the
		/// parameters of a bundle collected under it, read back from the printed record.
		/// </summary>
		[Fact]
		public void DestinationListsServicesAndParametersAreReadFromThePrintedIes()
		{
			RoutingDisplay D = Analyze(Setup(), Accept(),
				Route(130, (int)CC_E_DEST_TYPE.ROUTER, 9, Ie(KerDefinesIEs.CC_IE_DESTINATION_ID, (int)CC_E_DEST_TYPE.BUNDLE, 3, (int)CC_E_DEST_TYPE.SERVICE, (int)SS_E_SERVICE.ACD_LOGIN)),
				Route(140, (int)CC_E_DEST_TYPE.BUNDLE, 3, Ie(KerDefinesIEs.CC_IE_DESTINATION_ID_EX, (int)CC_E_DEST_TYPE.PORT, 11, 0x1f, (int)CC_E_DEST_TYPE.PORT, 12, 0x20)));

			Assert.Equal(new[] { "PORT[2] <- CR:26", "  STATION[7]", "    USER[4]",
				"      BUNDLE[3]", "        Bundle rec, Id : 31,32", "        PORT[11]", "        PORT[12]",
				"      SERVICE[ACD_LOGIN]" }, Tree(D));
		}

		/// <summary>
		/// A call reference used again by a later call in the same trace: the analysis goes on
		/// past the second setup and still shows the call.
		/// </summary>
		[Fact]
		public void SetupOfACallReferenceUsedAgainKeepsTheAnalysisGoing()
		{
			RoutingDisplay D = Analyze(Setup(), Accept(),
				Route(130, (int)CC_E_DEST_TYPE.ROUTER, 9, Ie(KerDefinesIEs.CC_IE_DESTINATION_ID, (int)CC_E_DEST_TYPE.PORT, 5)),
				Msg(150, KerDefinesTraceIds.CP_MESS, KerDefinesMessGroups.CP, (int)KER_MESS_ENUM_CP.CP_RELEASE_CONF,
					Ie(KerDefinesIEs.CP_IE_CR, Cr)),
				Setup(200));

			Assert.Equal(1, D.m_List.Items.Count);
			Assert.Equal("PORT[2] <- CR:26", Tree(D)[0]);
		}

		/// <summary>
		/// A live trace: the call's outbound leg is set up, then the call's reference is used again
		/// for an outbound call; the listed call still shows its tree.
		/// </summary>
		[Fact]
		public void CallWhoseReferenceTurnsOutboundShowsItsTree()
		{
			TraceMain M = new TraceMain();
			RoutingDisplay D = Analyze(M, Setup(), Accept(), Msg(120, KerDefinesTraceIds.CP_MESS, KerDefinesMessGroups.CP,
				(int)KER_MESS_ENUM_CP.CP_SETUP_REQ, Ie(KerDefinesIEs.CP_IE_CR, 0x2b), Ie(KerDefinesIEs.CP_IE_TID, Cr)));
			byte[] Later = Msg(200, KerDefinesTraceIds.CP_MESS, KerDefinesMessGroups.CP, (int)KER_MESS_ENUM_CP.CP_SETUP_REQ,
				Ie(KerDefinesIEs.CP_IE_CR, Cr));
			M.AddRecords(new MemoryStream(Later), Later.Length, false, true, null);

			Assert.Equal(new[] { "PORT[2]", "  STATION[7]", "    USER[4]" }, Tree(D));
		}

		/// <summary>
		/// A call accepted for a user without a station: the user hangs under the port.
		/// </summary>
		[Fact]
		public void UserAcceptedWithoutAStationHangsUnderThePort()
		{
			RoutingDisplay D = Analyze(Setup(),
				Msg(110, KerDefinesTraceIds.CCR_MESS, KerDefinesMessGroups.CCR, (int)KER_MESS_ENUM_CCR.CCR_PORT_IN_CALL_ACCEPT_CONF,
					Ie(KerDefinesIEs.CCR_IE_ADR, Cr, 3, (int)CC_E_DEST_TYPE.PORT, 2),
					Ie(KerDefinesIEs.CC_IE_DEST_INFO, 2, 1, -1, 1, 4)));

			Assert.Equal(new[] { "PORT[2] <- CR:26", "  USER[4]" }, Tree(D));
		}

		/// <summary>
		/// A call whose messages carry no layout the analyzer knows (raw IEs) or that stop short
		/// adds no call; a later setup of another call still does.
		/// </summary>
		[Fact]
		public void RecordsWithoutReadableIesAddNoCall()
		{
			byte[] Raw = Msg(90, KerDefinesTraceIds.CP_MESS, KerDefinesMessGroups.CP, (int)KER_MESS_ENUM_CP.CP_SETUP_IND,
				Ie(KerDefinesIEs.CP_IE_CAUSE, 0x1b));
			byte[] Short = Setup().Take(30).ToArray();
			Short[0] = 18;
			RoutingDisplay D = Analyze(Raw, Short, Setup());
			Assert.Equal(1, D.m_List.Items.Count);
			Assert.Equal("26", D.m_List.Items[0].SubItems[1].Text);
		}
	}
}
