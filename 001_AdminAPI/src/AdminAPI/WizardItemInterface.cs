/*
 * Defines a save-completion callback that takes any number of messages, and the contract for a
 * wizard page: show and hide, filled state, buttons, a DataFilled event, forward and back links,
 * and processing.
 */
using System;

using Wrapper;

namespace AdminAPI {
	namespace CC {
		namespace Wizards {
			public delegate void		SaveDone(params string[] messages);
			public interface		IWizardItem {
				event			EventHandler<DataFilledEventArgs> DataFilled;
				bool			Filled {get;}
				WizardButtons	Buttons {get;}
				void			Show();
				void			Hide();
				IWizardItem		GetNext();
				IWizardItem		GetPrevious();
				void			SetPrevious(IWizardItem item);
				void			Process();
			}
		}
	}
}
