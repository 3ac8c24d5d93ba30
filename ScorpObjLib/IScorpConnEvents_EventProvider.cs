/*
 * Tears down COM event connections while holding a lock on the provider. Each sink helper's cookie
 * is unadvised, the helper list is dropped, and then the connection point's COM object is released
 * and cleared. Because both fields become null, a second call does nothing.
 */
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]

namespace ScorpObjLib
{
	
	
	internal sealed partial class IScorpConnEvents_EventProvider {
		
		private void ReleaseSinks() {
			System.Threading.Monitor.Enter(this);
			try {
				if ((this.m_aEventSinkHelpers != null)) {
					int count = this.m_aEventSinkHelpers.Count;
					for (int index = 0; (index < count); index = (index + 1)) {
						ScorpObjLib.IScorpConnEvents_SinkHelper sinkHelper = ((ScorpObjLib.IScorpConnEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
						this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					}
					this.m_aEventSinkHelpers = null;
				}
				if ((this.m_ConnectionPoint != null)) {
					if (System.Runtime.InteropServices.Marshal.IsComObject(this.m_ConnectionPoint)) {
						System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
					}
					this.m_ConnectionPoint = null;
				}
			}
			finally {
				// Exit sits in finally, so the lock is released even when Unadvise throws.
				System.Threading.Monitor.Exit(this);
			}
		}
	}
}
