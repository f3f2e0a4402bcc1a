/*
 * Declares a two-member enum: Duration is 0 and Repeat is 1.
 */
using System.Windows.Forms;

using Wrapper;
using BraviLor;
using CommonUtils;

namespace AdminAPI {
	namespace Sw {
		public enum SwProgressNumber {Duration, Repeat}	
	}
}
