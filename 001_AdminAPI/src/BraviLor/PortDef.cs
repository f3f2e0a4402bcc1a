/*
 * Builds the port layouts used by the board table. Each factory returns a PortDef array with one
 * slot per port position. A filled slot holds the port's stack, its kind string (PORT, LAN or
 * RES), whether it can be selected, and a Select rectangle with an Icon point. Array length is set
 * by the layout, so positions without a fitted port stay null and callers must skip them. Every
 * factory marks element 0 as AutoSelect. Where a factory sets no Select or Icon, as in Lan, those
 * fields keep their default values.
 */
using System;
using System.Drawing;
using Wrapper;

namespace BraviLor
{
	using StackType = AdminAPI.CC.Common.StackType;

    public class PortDef
    {
		public StackType	Stack;
		public string	Type;
		/// <summary>
		/// False only in Lan ports, which also get no Select or Icon.
		/// </summary>
		public bool		HasSelection;
		/// <summary>
		/// Select and Icon share one coordinate space; Std8 port 0, for example, spans x 6 to 29
		/// and y 62 to 92, with its icon at 13,78.
		/// </summary>
		public Rectangle	Select;
		public Point	Icon;
		public bool		AutoSelect;	// prvi za koga je odabir automatski

		/// <summary>
		/// Eight ports in two columns of four rows going down from y 62: even indices are in the
		/// left column at x 6 and odd indices in the right column at x 29. All ports share the
		/// given stack.
		/// </summary>
		public static PortDef[] Std8(StackType stack)
		{
			PortDef[] ports = new PortDef[8];
			for (int i=0; i<8; ++i)
			{
				ports[i] = new PortDef();
				ports[i].Stack = stack;
				ports[i].Type = "PORT";
				ports[i].HasSelection = true;
			}
			ports[0].Select = new Rectangle(6,62,23,30);
			ports[1].Select = new Rectangle(29,62,24,30);
			ports[2].Select = new Rectangle(6,94,23,26);
			ports[3].Select = new Rectangle(29,94,24,26);
			ports[4].Select = new Rectangle(6,122,23,27);
			ports[5].Select = new Rectangle(29,122,24,27);
			ports[6].Select = new Rectangle(6,150,23,30);
			ports[7].Select = new Rectangle(29,150,24,30);

			ports[0].Icon = new Point(13,78);
			ports[1].Icon = new Point(36,78);
			ports[2].Icon = new Point(13,106);
			ports[3].Icon = new Point(36,106);
			ports[4].Icon = new Point(13,134);
			ports[5].Icon = new Point(36,134);
			ports[6].Icon = new Point(13,163);
			ports[7].Icon = new Point(36,163);

			ports[0].AutoSelect = true;
			return ports;
		}

		/// <summary>
		/// Starts from the one-stack layout and moves half the ports to stack2. With cikcak this is
		/// the odd indices (the right column); otherwise it is indices 4 to 7 (the lower two rows).
		/// Cornet4Bri4 therefore gets Bri on ports 1, 3, 5 and 7, and Avl4Asl4 gets Asl on ports 4
		/// to 7.
		/// </summary>
		public static PortDef[] Std8(StackType stack1, StackType stack2, bool cikcak)
		{
			PortDef[] ports = Std8(stack1);
			if (cikcak)
				for (int i=1; i<8; i+=2)
				{
					ports[i].Stack = stack2;
					ports[i].Type = "PORT";
				}
			else
				for (int i=4; i<8; ++i)
				{
					ports[i].Stack = stack2;
					ports[i].Type = "PORT";
				}
			return ports;
		}

		/// <summary>
		/// Always returns four slots, and the index follows the vertical position. Count 1 fills
		/// only slot 0, count 2 fills slots 0 and 2, and count 4 fills all four. A two-port board
		/// therefore uses the first and third positions and leaves slots 1 and 3 null; a count of 3
		/// gives the same result as 2.
		/// </summary>
		public static PortDef[] Pri(int count)
		{
			PortDef[] ports = new PortDef[4];
			ports[0] = new PortDef();
			ports[0].Stack = StackType.Pri;
			ports[0].Type = "PORT";
			ports[0].AutoSelect = true;
			ports[0].HasSelection = true;
			ports[0].Select = new Rectangle(6,62,25,28);
			ports[0].Icon = new Point(13,76);
			
			if (count >= 2)
			{
				ports[2] = new PortDef();
				ports[2].Stack = StackType.Pri;
				ports[2].Type = "PORT";
				ports[2].HasSelection = true;
				ports[2].Select = new Rectangle(6,118,25,27);
				ports[2].Icon = new Point(13,130);
			}

			if (count == 4)
			{
				ports[1] = new PortDef();
				ports[1].Stack = StackType.Pri;
				ports[1].Type = "PORT";
				ports[1].HasSelection = true;
				ports[1].Select = new Rectangle(6,89,25,29);
				ports[1].Icon = new Point(13,103);

				ports[3] = new PortDef();
				ports[3].Stack = StackType.Pri;
				ports[3].Type = "PORT";
				ports[3].HasSelection = true;
				ports[3].Select = new Rectangle(6,145,25,29);
				ports[3].Icon = new Point(13,157);
			}

			return ports;
		}

		/// <summary>
		/// Ports for Ethernet switch (dummy, management, etc)
		/// </summary>
		public static PortDef[] Switch()
		{
			PortDef[] ports = new PortDef[4];
			ports[0] = new PortDef();
			ports[0].Stack = StackType.Pri;
			ports[0].Type = "PORT";
			ports[0].HasSelection = true;
			ports[0].Select = new Rectangle(6,40,25,28);
			ports[0].Icon = new Point(13,52);
			ports[0].AutoSelect = true;
			return ports;
		}

		/// <summary>
		/// Returns count slots filled from top to bottom, but starts one position lower unless
		/// count is 4. Count 1 places port 0 at y 94, count 2 uses y 94 and 125, and count 4 uses y
		/// 63, 94, 125 and 156. z is the next free slot. With count 3 the last slot stays null, and
		/// count 0 throws at the first assignment.
		/// </summary>
		public static PortDef[] GsmTc35(int count)
		{
			PortDef[] ports = new PortDef[count];
			int z=0;
			if (count == 4)
			{
				ports[z] = new PortDef();
				ports[z].Stack = StackType.Gsm;
				ports[z].Type  = "PORT";
				ports[z].HasSelection = true;
				ports[z].Select = new Rectangle(32,63,23,23);
				ports[z].Icon = new Point(39,74);
				z++;
			}
			ports[z] = new PortDef();
			ports[z].Stack = StackType.Gsm;
			ports[z].Type = "PORT";
			ports[z].HasSelection = true;
			ports[z].Select = new Rectangle(32,94,23,23);
			ports[z].Icon = new Point(39,105);
			z++;
			if (count >= 2)
			{
				ports[z] = new PortDef();
				ports[z].Stack = StackType.Gsm;
				ports[z].Type = "PORT";
				ports[z].HasSelection = true;
				ports[z].Select = new Rectangle(32,125,23,23);
				ports[z].Icon = new Point(39,136);
				z++;
			}
			if (count == 4)
			{
				ports[z] = new PortDef();
				ports[z].Stack = StackType.Gsm;
				ports[z].Type = "PORT";
				ports[z].HasSelection = true;
				ports[z].Select = new Rectangle(32,156,23,23);
				ports[z].Icon = new Point(39,168);
				z++;
			}
			ports[0].AutoSelect = true;
			return ports;
		}

		/// <summary>
		/// Uses the same positions as GsmTc35 but always fills from the top: count 1 uses y 63 and
		/// count 2 uses y 63 and 94. Only a count above 3 fills slots 2 and 3, so with count 3 slot
		/// 2 stays null.
		/// </summary>
		public static PortDef[] GsmMc55(int count)
		{
			PortDef[] ports = new PortDef[count];

			ports[0] = new PortDef();
			ports[0].Stack = StackType.Gsm;
			ports[0].Type = "PORT";
			ports[0].HasSelection = true;
			ports[0].Select = new Rectangle(32,63,23,23);
			ports[0].Icon = new Point(39,74);

			if (count > 1)
			{
				ports[1] = new PortDef();
				ports[1].Stack = StackType.Gsm;
				ports[1].Type = "PORT";
				ports[1].HasSelection = true;
				ports[1].Select = new Rectangle(32,94,23,23);
				ports[1].Icon = new Point(39,105);
			}
			if (count > 3)
			{
				ports[2] = new PortDef();
				ports[2].Stack = StackType.Gsm;
				ports[2].Type = "PORT";
				ports[2].HasSelection = true;
				ports[2].Select = new Rectangle(32,125,23,23);
				ports[2].Icon = new Point(39,136);

				ports[3] = new PortDef();
				ports[3].Stack = StackType.Gsm;
				ports[3].Type = "PORT";
				ports[3].HasSelection = true;
				ports[3].Select = new Rectangle(32,156,23,23);
				ports[3].Icon = new Point(39,168);
			}
			ports[0].AutoSelect = true;
			return ports;
		}

		/// <summary>
		/// A single LAN entry on the given stack, without a selection area.
		/// </summary>
		public static PortDef[] Lan(StackType stack)
		{
			PortDef[] ports = new PortDef[1];

			ports[0] = new PortDef();
			ports[0].Stack = stack;
			ports[0].Type = "LAN";
			ports[0].HasSelection = false;

			ports[0].AutoSelect = true;
			return ports;
		}

		/// <summary>
		/// Uses sixteen fixed slots. Slots 0 to 7 take Aux-stack ports (aux of them) and slots 8 to
		/// 15 take Bio-stack ports (bio of them). Each group fills a column of four first and a
		/// second column only when its count is above 4. Rele8Aux4 calls Aux(8, 4), which fills
		/// slots 0 to 3 and 8 to 15 and leaves 4 to 7 null. The fixed assignments below need aux
		/// and bio of at least 4, and values of 5 to 7 reach null slots in the second column.
		/// </summary>
		public static PortDef[] Aux(int bio, int aux)
		{
			PortDef[] ports = new PortDef[16];
			for (int i = 0; i < aux; i++)
			{ 
				ports[i] = new PortDef();
				ports[i].Stack = StackType.Aux;
				ports[i].Type = "RES";
				ports[i].HasSelection = true;
			}
			for (int i = 0; i < bio; i++)
			{ 
				ports[i + 8] = new PortDef();
				ports[i + 8].Stack = StackType.Bio;
				ports[i + 8].Type = "RES";
				ports[i + 8].HasSelection = true;
			}
			// Aux slots form two rows of two at y 141 and 162.
			ports[0].Select = new Rectangle(  6, 141, 12, 15);
			ports[0].Icon   = new Point(7,147);
			ports[1].Select = new Rectangle( 18, 141, 12, 15);
			ports[1].Icon   = new Point(19,147);
			ports[2].Select = new Rectangle(  6, 162, 12, 15);
			ports[2].Icon   = new Point(7,168);
			ports[3].Select = new Rectangle( 18, 162, 12, 15);
			ports[3].Icon   = new Point(19,168);

			if (aux > 4)
			{
				ports[4].Select = new Rectangle( 35, 141, 12, 15);
				ports[4].Icon   = new Point(36,147);
				ports[5].Select = new Rectangle( 47, 141, 12, 15);
				ports[5].Icon   = new Point(48,147);
				ports[6].Select = new Rectangle( 35, 162, 12, 15);
				ports[6].Icon   = new Point(36,167);
				ports[7].Select = new Rectangle( 47, 162, 12, 15);
				ports[7].Icon   = new Point(48,167);
			}

			// Bio slots form a column at x 6 from y 80 in steps of 15, with a second column at x
			// 35 when bio is above 4.
			ports[8].Select = new Rectangle(  6, 80, 14, 15);
			ports[8].Icon   = new Point(8,86);
			ports[9].Select = new Rectangle(  6, 95, 14, 15);
			ports[9].Icon   = new Point(8,101);
			ports[10].Select = new Rectangle( 6,110, 14, 15);
			ports[10].Icon   = new Point(8,116);
			ports[11].Select = new Rectangle( 6,125, 14, 15);
			ports[11].Icon   = new Point(8,131);

			if (bio > 4)
			{
				ports[12].Select = new Rectangle( 35, 80, 14, 15);
				ports[12].Icon   = new Point(36,86);
				ports[13].Select = new Rectangle( 35, 95, 14, 15);
				ports[13].Icon   = new Point(36,101);
				ports[14].Select = new Rectangle( 35,110, 14, 15);
				ports[14].Icon   = new Point(36,116);
				ports[15].Select = new Rectangle( 35,125, 14, 15);
				ports[15].Icon   = new Point(36,131);
			}

			ports[0].AutoSelect = true;
			return ports;
		}

		/// <summary>
		/// Same positions and fill order as GsmMc55, also on the Gsm stack.
		/// </summary>
		public static PortDef[] UmtsSierra(int count)
		{
			PortDef[] ports = new PortDef[count];

			ports[0] = new PortDef();
			ports[0].Stack = StackType.Gsm;
			ports[0].Type = "PORT";
			ports[0].HasSelection = true;
			ports[0].Select = new Rectangle(32,63,23,23);
			ports[0].Icon = new Point(39,74);

			if (count > 1)
			{
				ports[1] = new PortDef();
				ports[1].Stack = StackType.Gsm;
				ports[1].Type = "PORT";
				ports[1].HasSelection = true;
				ports[1].Select = new Rectangle(32,94,23,23);
				ports[1].Icon = new Point(39,105);
			}
			if (count > 3)
			{
				ports[2] = new PortDef();
				ports[2].Stack = StackType.Gsm;
				ports[2].Type = "PORT";
				ports[2].HasSelection = true;
				ports[2].Select = new Rectangle(32,125,23,23);
				ports[2].Icon = new Point(39,136);

				ports[3] = new PortDef();
				ports[3].Stack = StackType.Gsm;
				ports[3].Type = "PORT";
				ports[3].HasSelection = true;
				ports[3].Select = new Rectangle(32,156,23,23);
				ports[3].Icon = new Point(39,168);
			}
			ports[0].AutoSelect = true;
			return ports;
		}
	}
}
