/*
 * Testable spinner component that is started and stopped explicitly.
 */
using Uniject;

namespace Planet.View.Shared.SpinnerView
{
	public interface ISpinner : ITestableComponent
	{
		void Start();
		void Stop();
	}
}
