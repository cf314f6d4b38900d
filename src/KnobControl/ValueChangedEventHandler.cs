/*
 * Callback for a changed value that passes only the sender.
 */
using System;
using System.Windows.Forms;

namespace KnobControl 
{
	public delegate void ValueChangedEventHandler(Object Sender);

}
