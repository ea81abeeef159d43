/*
 * Exposes a Released or Pressed state as a dependency property, so styles, triggers and bindings
 * can read and change it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;

namespace TubeWpfControls
{
	// A button with pressed and released states.

	public class nqWPFPressReleaseButton : Button
	{
		public nqWPFPressReleaseButton() { }

		// Defining a PressReleaseState Dependency Property

		public static readonly DependencyProperty PressReleaseStateProperty =
				DependencyProperty.Register(
				"PressReleaseState", typeof(State), typeof(nqWPFPressReleaseButton));

		/// <summary>
		/// Unset, this reads Released, the enum's default value.
		/// </summary>
		public State PressReleaseState
		{
			set { SetValue(PressReleaseStateProperty, value); }
			get { return (State)GetValue(PressReleaseStateProperty); }
		}


    public enum State
		{
			Released,
			Pressed
		}

	} // class nqWPFPressReleaseButton

} 
