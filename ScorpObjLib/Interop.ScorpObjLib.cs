/*
 * Bridges events and data from a COM component into .NET, mostly for market-style objects such as
 * papers (with prices, best offers and bids, sales and trading status) and indexes. The COM source
 * raises callbacks through the IScorpConnEvents dispatch interface, and IScorpConnEvents_Event
 * exposes them as .NET events. Each subscription goes through IScorpConnEvents_EventProvider,
 * which finds the container's connection point on first use. It then advises one new
 * IScorpConnEvents_SinkHelper per handler, keyed by the cookie it gets back. The sink forwards
 * each callback to the single delegate it holds. The provider releases the connection point when
 * its last sink is removed.
 */
namespace ScorpObjLib
{
	using System;
	using System.Runtime.InteropServices;
	
	
	/// <summary>
	/// Sink object handed to the COM connection point. ClassInterfaceType.None means COM sees only
	/// the IScorpConnEvents interface it implements, not a class interface built from its public
	/// members. The COM source calls every advised sink for every event. Each helper has just one
	/// delegate field set, so only the helper that owns a handler for that event forwards it, and
	/// the others return without doing anything.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	public sealed class IScorpConnEvents_SinkHelper : IScorpConnEvents {
		
		/// <summary>
		/// One delegate field per event. The provider sets exactly one of these on each helper it
		/// creates. The rest stay null, and that is what makes the matching OnX method a no-op for
		/// events this helper was not created for.
		/// </summary>
		public IScorpConnEvents_OnConnectionBrokenEventHandler m_OnConnectionBrokenDelegate;
		
		public IScorpConnEvents_OnConnectProgressEventHandler m_OnConnectProgressDelegate;
		
		public IScorpConnEvents_OnHistoryResetEventHandler m_OnHistoryResetDelegate;
		
		public IScorpConnEvents_OnChangedEventHandler m_OnChangedDelegate;
		
		public IScorpConnEvents_OnPaperChangedEventHandler m_OnPaperChangedDelegate;
		
		public IScorpConnEvents_OnIndexUpdatedEventHandler m_OnIndexUpdatedDelegate;
		
		/// <summary>
		/// Cookie returned by IConnectionPoint.Advise for this helper. The provider passes it back
		/// to Unadvise when the handler is removed, so it must stay exactly as Advise returned it.
		/// </summary>
		public int m_dwCookie;
		
		/// <summary>
		/// Forwards the COM callback to the stored handler, passing the error object through
		/// unchanged. With no handler for this event, the call is silently ignored. An exception
		/// thrown by the handler propagates out of this method back toward the COM caller.
		/// </summary>
		public void OnConnectionBroken(ScorpObjLib.IErrorInfo error) {
			if ((this.m_OnConnectionBrokenDelegate != null)) {
				this.m_OnConnectionBrokenDelegate(error);
				return;
			}
		}
		
		/// <summary>
		/// Passes the connection stage to the handler. The status is one of the ConnectStatus
		/// values 0 to 5, or any other integer the source chooses to send.
		/// </summary>
		public void OnConnectProgress(ScorpObjLib.ConnectStatus status) {
			if ((this.m_OnConnectProgressDelegate != null)) {
				this.m_OnConnectProgressDelegate(status);
				return;
			}
		}
		
		/// <summary>
		/// Parameterless callback, forwarded only when this helper was created for OnHistoryReset.
		/// </summary>
		public void OnHistoryReset() {
			if ((this.m_OnHistoryResetDelegate != null)) {
				this.m_OnHistoryResetDelegate();
				return;
			}
		}
		
		/// <summary>
		/// Parameterless callback, forwarded only when this helper was created for OnChanged.
		/// </summary>
		public void OnChanged() {
			if ((this.m_OnChangedDelegate != null)) {
				this.m_OnChangedDelegate();
				return;
			}
		}
		
		/// <summary>
		/// Forwards the paper object together with the notification value. Because
		/// PaperNotification members are single bits, a handler can test one kind with a bitwise
		/// and. For example, (notification &amp; PaperNotification.Sales) != 0 picks out sales.
		/// </summary>
		public void OnPaperChanged(ScorpObjLib.IPaper paper, ScorpObjLib.PaperNotification notification) {
			if ((this.m_OnPaperChangedDelegate != null)) {
				this.m_OnPaperChangedDelegate(paper, notification);
				return;
			}
		}
		
		/// <summary>
		/// Forwards the updated index object to the handler registered for OnIndexUpdated.
		/// </summary>
		public void OnIndexUpdated(ScorpObjLib.IIndex index) {
			if ((this.m_OnIndexUpdatedDelegate != null)) {
				this.m_OnIndexUpdatedDelegate(index);
				return;
			}
		}
		
		/// <summary>
		/// Only the provider in this assembly creates helpers. A fresh helper has cookie 0 and no
		/// delegate. The provider fills in the cookie and one delegate right after Advise succeeds.
		/// </summary>
		internal IScorpConnEvents_SinkHelper() {
			this.m_dwCookie = 0;
			this.m_OnConnectionBrokenDelegate = null;
			this.m_OnConnectProgressDelegate = null;
			this.m_OnHistoryResetDelegate = null;
			this.m_OnChangedDelegate = null;
			this.m_OnPaperChangedDelegate = null;
			this.m_OnIndexUpdatedDelegate = null;
		}
	}
	
	internal sealed partial class IScorpConnEvents_EventProvider : ScorpObjLib.IScorpConnEvents_Event, System.IDisposable {
		
		/// <summary>
		/// Source object cast in the constructor. Init asks it for the connection point each time
		/// the provider starts from an empty state.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		
		/// <summary>
		/// Every live sink helper, across all six events, in the order the handlers were added. It
		/// is null before the first add and again after the last remove. The remove methods treat
		/// null as "nothing to remove".
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		
		/// <summary>
		/// Connection point for IScorpConnEvents. Null means not yet found, or already released
		/// after the last handler was removed. The add methods test this field to decide whether
		/// Init must run.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		
		/// <summary>
		/// Looks up the connection point that matches the IID of IScorpConnEvents and starts a new,
		/// empty helper list. Both fields are replaced together, so after Init the list is always
		/// non-null whenever the connection point is non-null.
		/// </summary>
		private void Init() {
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
			// FindConnectionPoint takes the IID by reference, so the Guid needs a local variable.
			// If the container has no such point, the call throws and neither field is set.
			System.Guid tmp = typeof(ScorpObjLib.IScorpConnEvents).GUID;
			this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pCP);
			this.m_ConnectionPoint = pCP;
			// The list is rebuilt here rather than in the constructor. Removing the last handler
			// nulls it, and the next add must start over with a fresh list alongside a fresh
			// connection point.
			this.m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		
		/// <summary>
		/// Subscribes a handler to OnConnectionBroken by advising a dedicated sink helper. Adding
		/// the same delegate twice creates two helpers with two cookies, so the handler runs twice
		/// per event until it is removed twice.
		/// </summary>
		public void add_OnConnectionBroken(ScorpObjLib.IScorpConnEvents_OnConnectionBrokenEventHandler value) {
			// Locks on the provider instance, so all add and remove calls on it run one at a time.
			// That keeps the list and the connection point consistent with each other.
			System.Threading.Monitor.Enter(this);
			try {
				// Lazy setup: the first subscription, or the first one after everything was
				// removed, finds the connection point and creates the list.
				if ((this.m_ConnectionPoint == null)) {
					this.Init();
				}
				// A new helper is made for each subscription, not shared, so each handler gets its
				// own cookie and can be unadvised on its own.
				ScorpObjLib.IScorpConnEvents_SinkHelper sinkHelper = new ScorpObjLib.IScorpConnEvents_SinkHelper();
				int cookie = 0;
				// Advise registers the helper with the COM source and returns the cookie. If it
				// throws, the helper is never stored, and the finally block still releases the
				// lock.
				this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
				// The delegate and cookie are stored only after Advise returns. The source could
				// call the helper before the delegate is set, and such a call would simply be
				// ignored.
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_OnConnectionBrokenDelegate = value;
				// Recording the helper lets the remove methods find it again by delegate and
				// unadvise it with its cookie.
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Removes the first helper whose OnConnectionBroken delegate equals the one given, using
		/// Delegate.Equals (same target and method). No match, a null value, or an empty provider
		/// leaves everything unchanged. Only one helper is removed per call, even when the same
		/// delegate was added several times.
		/// </summary>
		public void remove_OnConnectionBroken(ScorpObjLib.IScorpConnEvents_OnConnectionBrokenEventHandler value) {
			System.Threading.Monitor.Enter(this);
			try {
				// Null list means nothing was ever added, or every handler has already been
				// removed and the connection point released.
				if ((this.m_aEventSinkHelpers != null)) {
					// The count is read before any removal, so inside the loop count > 1 means
					// other helpers, possibly for other events, remain after this one goes.
					// Example: three helpers and a match means the count was 3. The loop breaks
					// and the connection point stays open for the other two.
					int count = this.m_aEventSinkHelpers.Count;
					for (int index = 0; (index < count); index = (index + 1)) {
						ScorpObjLib.IScorpConnEvents_SinkHelper sinkHelper = ((ScorpObjLib.IScorpConnEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
						// The null check skips helpers made for other events. Their delegate field
						// for this event is null.
						if (((sinkHelper.m_OnConnectionBrokenDelegate != null) 
									&& sinkHelper.m_OnConnectionBrokenDelegate.Equals(value))) {
							// The helper leaves the list before Unadvise. If Unadvise throws, the
							// helper is already gone and can no longer be matched.
							this.m_aEventSinkHelpers.RemoveAt(index);
							this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							// Other sinks are still advised, so the shared connection point must
							// stay alive.
							if ((count > 1)) {
								break;
							}
							// This was the last helper of any event. The runtime wrapper for the
							// connection point is released only when it is a COM object; a managed
							// connection point has nothing to release.
							if (System.Runtime.InteropServices.Marshal.IsComObject(this.m_ConnectionPoint)) { System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint); }
							// Nulling both fields returns the provider to its initial state, so
							// the next add runs Init again.
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
							break;
						}
					}
				}
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Same subscription steps as add_OnConnectionBroken, storing the handler in the
		/// OnConnectProgress field of a new helper.
		/// </summary>
		public void add_OnConnectProgress(ScorpObjLib.IScorpConnEvents_OnConnectProgressEventHandler value) {
			System.Threading.Monitor.Enter(this);
			try {
				if ((this.m_ConnectionPoint == null)) {
					this.Init();
				}
				ScorpObjLib.IScorpConnEvents_SinkHelper sinkHelper = new ScorpObjLib.IScorpConnEvents_SinkHelper();
				int cookie = 0;
				this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_OnConnectProgressDelegate = value;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Same removal steps as remove_OnConnectionBroken, matching on the OnConnectProgress
		/// field. The connection point is released only when the removed helper was the last of any
		/// event.
		/// </summary>
		public void remove_OnConnectProgress(ScorpObjLib.IScorpConnEvents_OnConnectProgressEventHandler value) {
			System.Threading.Monitor.Enter(this);
			try {
				if ((this.m_aEventSinkHelpers != null)) {
					int count = this.m_aEventSinkHelpers.Count;
					for (int index = 0; (index < count); index = (index + 1)) {
						ScorpObjLib.IScorpConnEvents_SinkHelper sinkHelper = ((ScorpObjLib.IScorpConnEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
						if (((sinkHelper.m_OnConnectProgressDelegate != null) 
									&& sinkHelper.m_OnConnectProgressDelegate.Equals(value))) {
							this.m_aEventSinkHelpers.RemoveAt(index);
							this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if ((count > 1)) {
								break;
							}
							if (System.Runtime.InteropServices.Marshal.IsComObject(this.m_ConnectionPoint)) { System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint); }
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
							break;
						}
					}
				}
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Subscribes to OnHistoryReset through a new helper with its own cookie.
		/// </summary>
		public void add_OnHistoryReset(ScorpObjLib.IScorpConnEvents_OnHistoryResetEventHandler value) {
			System.Threading.Monitor.Enter(this);
			try {
				if ((this.m_ConnectionPoint == null)) {
					this.Init();
				}
				ScorpObjLib.IScorpConnEvents_SinkHelper sinkHelper = new ScorpObjLib.IScorpConnEvents_SinkHelper();
				int cookie = 0;
				this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_OnHistoryResetDelegate = value;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Unsubscribes the first matching OnHistoryReset handler and unadvises its helper.
		/// </summary>
		public void remove_OnHistoryReset(ScorpObjLib.IScorpConnEvents_OnHistoryResetEventHandler value) {
			System.Threading.Monitor.Enter(this);
			try {
				if ((this.m_aEventSinkHelpers != null)) {
					int count = this.m_aEventSinkHelpers.Count;
					for (int index = 0; (index < count); index = (index + 1)) {
						ScorpObjLib.IScorpConnEvents_SinkHelper sinkHelper = ((ScorpObjLib.IScorpConnEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
						if (((sinkHelper.m_OnHistoryResetDelegate != null) 
									&& sinkHelper.m_OnHistoryResetDelegate.Equals(value))) {
							this.m_aEventSinkHelpers.RemoveAt(index);
							this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if ((count > 1)) {
								break;
							}
							if (System.Runtime.InteropServices.Marshal.IsComObject(this.m_ConnectionPoint)) { System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint); }
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
							break;
						}
					}
				}
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Subscribes to OnChanged through a new helper with its own cookie.
		/// </summary>
		public void add_OnChanged(ScorpObjLib.IScorpConnEvents_OnChangedEventHandler value) {
			System.Threading.Monitor.Enter(this);
			try {
				if ((this.m_ConnectionPoint == null)) {
					this.Init();
				}
				ScorpObjLib.IScorpConnEvents_SinkHelper sinkHelper = new ScorpObjLib.IScorpConnEvents_SinkHelper();
				int cookie = 0;
				this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_OnChangedDelegate = value;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Unsubscribes the first matching OnChanged handler. It releases the connection point only
		/// if no helper of any event remains.
		/// </summary>
		public void remove_OnChanged(ScorpObjLib.IScorpConnEvents_OnChangedEventHandler value) {
			System.Threading.Monitor.Enter(this);
			try {
				if ((this.m_aEventSinkHelpers != null)) {
					int count = this.m_aEventSinkHelpers.Count;
					for (int index = 0; (index < count); index = (index + 1)) {
						ScorpObjLib.IScorpConnEvents_SinkHelper sinkHelper = ((ScorpObjLib.IScorpConnEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
						if (((sinkHelper.m_OnChangedDelegate != null) 
									&& sinkHelper.m_OnChangedDelegate.Equals(value))) {
							this.m_aEventSinkHelpers.RemoveAt(index);
							this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if ((count > 1)) {
								break;
							}
							if (System.Runtime.InteropServices.Marshal.IsComObject(this.m_ConnectionPoint)) { System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint); }
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
							break;
						}
					}
				}
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Subscribes to OnPaperChanged through a new helper with its own cookie.
		/// </summary>
		public void add_OnPaperChanged(ScorpObjLib.IScorpConnEvents_OnPaperChangedEventHandler value) {
			System.Threading.Monitor.Enter(this);
			try {
				if ((this.m_ConnectionPoint == null)) {
					this.Init();
				}
				ScorpObjLib.IScorpConnEvents_SinkHelper sinkHelper = new ScorpObjLib.IScorpConnEvents_SinkHelper();
				int cookie = 0;
				this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_OnPaperChangedDelegate = value;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Unsubscribes the first matching OnPaperChanged handler and unadvises its helper.
		/// </summary>
		public void remove_OnPaperChanged(ScorpObjLib.IScorpConnEvents_OnPaperChangedEventHandler value) {
			System.Threading.Monitor.Enter(this);
			try {
				if ((this.m_aEventSinkHelpers != null)) {
					int count = this.m_aEventSinkHelpers.Count;
					for (int index = 0; (index < count); index = (index + 1)) {
						ScorpObjLib.IScorpConnEvents_SinkHelper sinkHelper = ((ScorpObjLib.IScorpConnEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
						if (((sinkHelper.m_OnPaperChangedDelegate != null) 
									&& sinkHelper.m_OnPaperChangedDelegate.Equals(value))) {
							this.m_aEventSinkHelpers.RemoveAt(index);
							this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if ((count > 1)) {
								break;
							}
							if (System.Runtime.InteropServices.Marshal.IsComObject(this.m_ConnectionPoint)) { System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint); }
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
							break;
						}
					}
				}
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Subscribes to OnIndexUpdated through a new helper with its own cookie.
		/// </summary>
		public void add_OnIndexUpdated(ScorpObjLib.IScorpConnEvents_OnIndexUpdatedEventHandler value) {
			System.Threading.Monitor.Enter(this);
			try {
				if ((this.m_ConnectionPoint == null)) {
					this.Init();
				}
				ScorpObjLib.IScorpConnEvents_SinkHelper sinkHelper = new ScorpObjLib.IScorpConnEvents_SinkHelper();
				int cookie = 0;
				this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_OnIndexUpdatedDelegate = value;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Unsubscribes the first matching OnIndexUpdated handler. This is the last of the six
		/// remove methods that share the same steps.
		/// </summary>
		public void remove_OnIndexUpdated(ScorpObjLib.IScorpConnEvents_OnIndexUpdatedEventHandler value) {
			System.Threading.Monitor.Enter(this);
			try {
				if ((this.m_aEventSinkHelpers != null)) {
					int count = this.m_aEventSinkHelpers.Count;
					for (int index = 0; (index < count); index = (index + 1)) {
						ScorpObjLib.IScorpConnEvents_SinkHelper sinkHelper = ((ScorpObjLib.IScorpConnEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
						if (((sinkHelper.m_OnIndexUpdatedDelegate != null) 
									&& sinkHelper.m_OnIndexUpdatedDelegate.Equals(value))) {
							this.m_aEventSinkHelpers.RemoveAt(index);
							this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if ((count > 1)) {
								break;
							}
							if (System.Runtime.InteropServices.Marshal.IsComObject(this.m_ConnectionPoint)) { System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint); }
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
							break;
						}
					}
				}
			}
			finally {
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Explicit interface event, so += and -= on an IScorpConnEvents_Event reference route to
		/// the locked add and remove methods above. There is no backing delegate field, because the
		/// helper list holds the handlers.
		/// </summary>
		event ScorpObjLib.IScorpConnEvents_OnConnectionBrokenEventHandler ScorpObjLib.IScorpConnEvents_Event.OnConnectionBroken {
			add {
				this.add_OnConnectionBroken(value);
			}
			remove {
				this.remove_OnConnectionBroken(value);
			}
		}
		
		event ScorpObjLib.IScorpConnEvents_OnConnectProgressEventHandler ScorpObjLib.IScorpConnEvents_Event.OnConnectProgress {
			add {
				this.add_OnConnectProgress(value);
			}
			remove {
				this.remove_OnConnectProgress(value);
			}
		}
		
		event ScorpObjLib.IScorpConnEvents_OnHistoryResetEventHandler ScorpObjLib.IScorpConnEvents_Event.OnHistoryReset {
			add {
				this.add_OnHistoryReset(value);
			}
			remove {
				this.remove_OnHistoryReset(value);
			}
		}
		
		event ScorpObjLib.IScorpConnEvents_OnChangedEventHandler ScorpObjLib.IScorpConnEvents_Event.OnChanged {
			add {
				this.add_OnChanged(value);
			}
			remove {
				this.remove_OnChanged(value);
			}
		}
		
		event ScorpObjLib.IScorpConnEvents_OnPaperChangedEventHandler ScorpObjLib.IScorpConnEvents_Event.OnPaperChanged {
			add {
				this.add_OnPaperChanged(value);
			}
			remove {
				this.remove_OnPaperChanged(value);
			}
		}
		
		event ScorpObjLib.IScorpConnEvents_OnIndexUpdatedEventHandler ScorpObjLib.IScorpConnEvents_Event.OnIndexUpdated {
			add {
				this.add_OnIndexUpdated(value);
			}
			remove {
				this.remove_OnIndexUpdated(value);
			}
		}
		
		/// <summary>
		/// The container must implement IConnectionPointContainer, or the cast throws here. No
		/// connection point is looked up until the first handler is added.
		/// </summary>
		public IScorpConnEvents_EventProvider(object container) {
			this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
		}
		
		/// <summary>
		/// Calls ReleaseSinks, then suppresses finalization, so a finalizer on this provider will
		/// not run after Dispose.
		/// </summary>
		public void Dispose() {
			this.ReleaseSinks();
			System.GC.SuppressFinalize(this);
		}
	}
	
	/// <summary>
	/// Connection stages sent through OnConnectProgress, numbered 0 to 5 with Done as the last
	/// value.
	/// </summary>
	public enum ConnectStatus {
		
		ResolvingAddr = 0,
		
		Connecting = 1,
		
		Negotiating = 2,
		
		Authenticating = 3,
		
		LoadingData = 4,
		
		Done = 5,
	}
	
	/// <summary>
	/// COM error-information interface, called through its vtable because it is IUnknown-based. The
	/// methods must stay in their present order, because each declaration maps to the next vtable
	/// slot.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("1CF2B120-547D-101B-8E65-08002B2BD119")]
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	public interface IErrorInfo {
		
		/// <summary>
		/// Each getter returns its result through an out parameter. The string getters receive
		/// BSTRs that the marshaller turns into .NET strings.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		void GetGUID(out System.Guid pGUID);
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		void GetSource([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string pBstrSource);
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		void GetDescription([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string pBstrDescription);
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		void GetHelpFile([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string pBstrHelpFile);
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		void GetHelpContext(out uint pdwHelpContext);
	}
	
	/// <summary>
	/// Dual interface for a counted collection of COM objects. Element returns each item as a plain
	/// IUnknown-based object, which the caller casts to the interface it expects.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("11C0A4E5-D7F5-4C93-8D24-C3B4B4E171AD")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute((System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual))]
	[System.Runtime.InteropServices.ComImportAttribute()]
	public interface IObjSet {
		
		/// <summary>
		/// Unsigned count. Indexes passed to Element are uint as well, so negative positions cannot
		/// be expressed.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		uint Count {
			[System.Runtime.InteropServices.DispIdAttribute(1)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			get;
		}
		
		/// <summary>
		/// IndexerName makes the indexer appear to COM and reflection as Element. In C# it is still
		/// used as set[i].
		/// </summary>
		[System.Runtime.CompilerServices.IndexerNameAttribute("Element")]
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		object this[[System.Runtime.InteropServices.InAttribute()] uint i] {
			[System.Runtime.InteropServices.DispIdAttribute(2)]
			[return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.IUnknown)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			get;
		}
	}
	
	/// <summary>
	/// Dual interface describing an index. It holds a list of updates: Updates gives how many there
	/// are, and the indexer plus the get_ methods read one field of update i each.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("71CE2666-2DFB-4740-BED1-9EB141A38F89")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute((System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual))]
	[System.Runtime.InteropServices.ComImportAttribute()]
	public interface IIndex {
		
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		uint IndexID {
			[System.Runtime.InteropServices.DispIdAttribute(1)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			get;
		}
		
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		string Name {
			[System.Runtime.InteropServices.DispIdAttribute(2)]
			[return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			get;
		}
		
		/// <summary>
		/// Number of updates, as an unsigned value.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		uint Updates {
			[System.Runtime.InteropServices.DispIdAttribute(3)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			get;
		}
		
		/// <summary>
		/// Value of update i, exposed as the UpdatedValue indexer.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerNameAttribute("UpdatedValue")]
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		double this[[System.Runtime.InteropServices.InAttribute()] uint i] {
			[System.Runtime.InteropServices.DispIdAttribute(4)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			get;
		}
		
		/// <summary>
		/// A C# type has a single indexer name, so the other per-update properties appear as get_
		/// methods taking the same uint argument. SpecialName marks them as property accessors.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		[System.Runtime.CompilerServices.SpecialNameAttribute()]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		double get_UpdatedPercChange([System.Runtime.InteropServices.InAttribute()] uint i);
		
		[System.Runtime.InteropServices.DispIdAttribute(6)]
		[System.Runtime.CompilerServices.SpecialNameAttribute()]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		uint get_UpdatedTimeHour([System.Runtime.InteropServices.InAttribute()] uint i);
		
		[System.Runtime.InteropServices.DispIdAttribute(7)]
		[System.Runtime.CompilerServices.SpecialNameAttribute()]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		uint get_UpdatedTimeMinute([System.Runtime.InteropServices.InAttribute()] uint i);
		
		[System.Runtime.InteropServices.DispIdAttribute(8)]
		[System.Runtime.CompilerServices.SpecialNameAttribute()]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		uint get_UpdatedTimeSecond([System.Runtime.InteropServices.InAttribute()] uint i);
	}
	
	/// <summary>
	/// Dual interface for one paper. It carries its id, English and Hebrew symbols and names,
	/// prices, best offer and bid levels, a list of sales, trading stage and status, suspension
	/// reason, and high and low prices.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibTypeAttribute((System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual))]
	[System.Runtime.InteropServices.GuidAttribute("79F3A577-1DE6-4CBA-B8DD-724916CA9516")]
	[System.Runtime.InteropServices.ComImportAttribute()]
	public interface IPaper {
		
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		uint PaperID {
			[System.Runtime.InteropServices.DispIdAttribute(1)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			get;
		}
		
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		string SymbolEng {
			[System.Runtime.InteropServices.DispIdAttribute(2)]
			[return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			get;
		}
		
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		string SymbolHeb {
			[System.Runtime.InteropServices.DispIdAttribute(3)]
			[return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			get;
		}
		
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		string NameEng {
			[System.Runtime.InteropServices.DispIdAttribute(4)]
			[return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			get;
		}
		
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		string NameHeb {
			[System.Runtime.InteropServices.DispIdAttribute(5)]
			[return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			get;
		}
		
		[System.Runtime.InteropServices.DispIdAttribute(6)]
		double PriceBase {
			[System.Runtime.InteropServices.DispIdAttribute(6)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			get;
		}
		
		[System.Runtime.InteropServices.DispIdAttribute(7)]
		double Price {
			[System.Runtime.InteropServices.DispIdAttribute(7)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			get;
		}
		
		/// <summary>
		/// Offer price at level i, exposed as the BestOfferPrice indexer. get_BestOfferVolume reads
		/// the matching volume with the same argument.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerNameAttribute("BestOfferPrice")]
		[System.Runtime.InteropServices.DispIdAttribute(8)]
		double this[[System.Runtime.InteropServices.InAttribute()] uint i] {
			[System.Runtime.InteropServices.DispIdAttribute(8)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			get;
		}
		
		/// <summary>
		/// The offer, bid and sale getters each take a uint position and return one field of that
		/// entry, through get_ methods because only one indexer is allowed.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(9)]
		[System.Runtime.CompilerServices.SpecialNameAttribute()]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		uint get_BestOfferVolume([System.Runtime.InteropServices.InAttribute()] uint i);
		
		/// <summary>
		/// Bid price at level i. get_BestBidVolume reads the matching volume.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(10)]
		[System.Runtime.CompilerServices.SpecialNameAttribute()]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		double get_BestBidPrice([System.Runtime.InteropServices.InAttribute()] uint i);
		
		[System.Runtime.InteropServices.DispIdAttribute(11)]
		[System.Runtime.CompilerServices.SpecialNameAttribute()]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		uint get_BestBidVolume([System.Runtime.InteropServices.InAttribute()] uint i);
		
		/// <summary>
		/// Number of sales, as an unsigned value. The get_Sale methods below each read one field of
		/// sale i.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(12)]
		uint Sales {
			[System.Runtime.InteropServices.DispIdAttribute(12)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			get;
		}
		
		/// <summary>
		/// Price of sale i. The volume, hour, minute, percent-change and day-total getters that
		/// follow take the same argument.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(13)]
		[System.Runtime.CompilerServices.SpecialNameAttribute()]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		double get_SalePrice([System.Runtime.InteropServices.InAttribute()] uint i);
		
		[System.Runtime.InteropServices.DispIdAttribute(14)]
		[System.Runtime.CompilerServices.SpecialNameAttribute()]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		uint get_SaleVolume([System.Runtime.InteropServices.InAttribute()] uint i);
		
		[System.Runtime.InteropServices.DispIdAttribute(15)]
		[System.Runtime.CompilerServices.SpecialNameAttribute()]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		uint get_SaleTimeHour([System.Runtime.InteropServices.InAttribute()] uint i);
		
		[System.Runtime.InteropServices.DispIdAttribute(16)]
		[System.Runtime.CompilerServices.SpecialNameAttribute()]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		uint get_SaleTimeMinute([System.Runtime.InteropServices.InAttribute()] uint i);
		
		[System.Runtime.InteropServices.DispIdAttribute(17)]
		[System.Runtime.CompilerServices.SpecialNameAttribute()]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		double get_SalePercChange([System.Runtime.InteropServices.InAttribute()] uint i);
		
		[System.Runtime.InteropServices.DispIdAttribute(18)]
		[System.Runtime.CompilerServices.SpecialNameAttribute()]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		uint get_SaleDayVolume([System.Runtime.InteropServices.InAttribute()] uint i);
		
		[System.Runtime.InteropServices.DispIdAttribute(19)]
		[System.Runtime.CompilerServices.SpecialNameAttribute()]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		uint get_SaleDayVolumeMon([System.Runtime.InteropServices.InAttribute()] uint i);
		
		[System.Runtime.InteropServices.DispIdAttribute(20)]
		[System.Runtime.CompilerServices.SpecialNameAttribute()]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		uint get_SaleDayTrades([System.Runtime.InteropServices.InAttribute()] uint i);
		
		/// <summary>
		/// Returns a TradingStage enum value. ComAliasName records the type-library alias for that
		/// enum.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(21)]
		[System.Runtime.InteropServices.ComAliasNameAttribute("ScorpObjLib.TradingStage")]
		TradingStage TradingStage {
			[System.Runtime.InteropServices.DispIdAttribute(21)]
			[return: System.Runtime.InteropServices.ComAliasNameAttribute("ScorpObjLib.TradingStage")]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			get;
		}
		
		/// <summary>
		/// Returns a TradingStatus enum value, typed by its type-library alias.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(22)]
		[System.Runtime.InteropServices.ComAliasNameAttribute("ScorpObjLib.TradingStatus")]
		TradingStatus TradingStatus {
			[System.Runtime.InteropServices.DispIdAttribute(22)]
			[return: System.Runtime.InteropServices.ComAliasNameAttribute("ScorpObjLib.TradingStatus")]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			get;
		}
		
		/// <summary>
		/// Suspension reason as a BSTR marshalled to a string.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(23)]
		string SuspensionReason {
			[System.Runtime.InteropServices.DispIdAttribute(23)]
			[return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			get;
		}
		
		/// <summary>
		/// High and low prices, here and in PriceLo, are read-only doubles.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(24)]
		double PriceHi {
			[System.Runtime.InteropServices.DispIdAttribute(24)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			get;
		}
		
		[System.Runtime.InteropServices.DispIdAttribute(25)]
		double PriceLo {
			[System.Runtime.InteropServices.DispIdAttribute(25)]
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			get;
		}
	}
	
	/// <summary>
	/// Source interface the COM object calls on each advised sink. Calls arrive through IDispatch
	/// and are matched by DispId, so the DispId numbers 1 to 6 must match those the source uses.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("8C38EAB8-933D-45CB-A6F5-D2F5ED1A1ED5")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute((System.Runtime.InteropServices.TypeLibTypeFlags.FRestricted | System.Runtime.InteropServices.TypeLibTypeFlags.FDual))]
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	public interface IScorpConnEvents {
		
		/// <summary>
		/// The error argument is a COM IErrorInfo object whose getters describe the broken
		/// connection.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		void OnConnectionBroken([System.Runtime.InteropServices.InAttribute()] ScorpObjLib.IErrorInfo error);
		
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		void OnConnectProgress([System.Runtime.InteropServices.InAttribute()] ScorpObjLib.ConnectStatus status);
		
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		void OnHistoryReset();
		
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		void OnChanged();
		
		/// <summary>
		/// The paper arrives as an IDispatch pointer and is marshalled to IPaper. The notification
		/// says which kind of paper data changed.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		void OnPaperChanged(
					[System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.IDispatch), System.Runtime.InteropServices.ComAliasNameAttribute("ScorpObjLib.IPaper_W")] ScorpObjLib.IPaper paper, 
					[System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.ComAliasNameAttribute("ScorpObjLib.PaperNotification")] ScorpObjLib.PaperNotification notification);
		
		/// <summary>
		/// The index arrives as an IDispatch pointer and is marshalled to IIndex.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(6)]
		void OnIndexUpdated(
					[System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.IDispatch), System.Runtime.InteropServices.ComAliasNameAttribute("ScorpObjLib.IIndex_W")] ScorpObjLib.IIndex index);
	}
	
	/// <summary>
	/// .NET event view of IScorpConnEvents. ComEventInterface pairs it with IScorpConnEvents as the
	/// source interface and with IScorpConnEvents_EventProvider as the class that implements these
	/// events.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("2AA4998B-246B-482A-A541-2DAA66CDB7FA")]
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(ScorpObjLib.IScorpConnEvents), typeof(ScorpObjLib.IScorpConnEvents_EventProvider))]
	public interface IScorpConnEvents_Event {
		
		/// <summary>
		/// Raised when the connection breaks, with the error object.
		/// </summary>
		event ScorpObjLib.IScorpConnEvents_OnConnectionBrokenEventHandler OnConnectionBroken;
		
		/// <summary>
		/// Raised as the connection moves through its ConnectStatus stages.
		/// </summary>
		event ScorpObjLib.IScorpConnEvents_OnConnectProgressEventHandler OnConnectProgress;
		
		event ScorpObjLib.IScorpConnEvents_OnHistoryResetEventHandler OnHistoryReset;
		
		event ScorpObjLib.IScorpConnEvents_OnChangedEventHandler OnChanged;
		
		/// <summary>
		/// Raised for paper changes with the paper and the PaperNotification value.
		/// </summary>
		event ScorpObjLib.IScorpConnEvents_OnPaperChangedEventHandler OnPaperChanged;
		
		/// <summary>
		/// Raised when an index is updated.
		/// </summary>
		event ScorpObjLib.IScorpConnEvents_OnIndexUpdatedEventHandler OnIndexUpdated;
	}
	
	/// <summary>
	/// Kinds of paper change reported to OnPaperChanged. The values 1, 2, 4, 8, 16 and 32 each
	/// occupy a single separate bit.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	[System.Runtime.InteropServices.GuidAttribute("5228630C-A80C-4E80-959B-15201354DD45")]
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public enum PaperNotification {
		
		[System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
		Price = 1,
		
		[System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
		BestOffer = 2,
		
		[System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
		BestBid = 4,
		
		[System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
		Sales = 8,
		
		[System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
		TradingStatus = 16,
		
		/// <summary>
		/// The highest bit in use is 32. A new kind would need 64 to stay on its own bit.
		/// </summary>
		[System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
		HighLow = 32,
	}
	
	/// <summary>
	/// Trading status values 0 to 8 returned by IPaper.TradingStatus. Other is 0, so it is also the
	/// default value of the enum type.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	[System.Runtime.InteropServices.GuidAttribute("D8856AC3-DD3A-4E14-90E3-09FE1B46E843")]
	public enum TradingStatus {
		
		[System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
		Other = 0,
		
		[System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
		Continuous = 1,
		
		[System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
		Open = 2,
		
		[System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
		Close = 3,
		
		[System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
		Suspended = 4,
		
		[System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
		Auction = 5,
		
		[System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
		Block = 6,
		
		[System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
		Request = 7,
		
		[System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
		Fixed = 8,
	}
	
	/// <summary>
	/// Trading stage values 0 to 2 returned by IPaper.TradingStage. Main is 0, so it is the enum's
	/// default value.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	[System.Runtime.InteropServices.GuidAttribute("F295A1F5-38A2-45FF-B838-F48BE74BA2B0")]
	public enum TradingStage {
		
		[System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
		Main = 0,
		
		[System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
		Afternoon = 1,
		
		[System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
		AfterHours = 2,
	}
	
	/// <summary>
	/// Handler for OnConnectionBroken. Its parameter matches IScorpConnEvents.OnConnectionBroken,
	/// so the sink can forward arguments unchanged.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("7525E019-BCDF-4A28-8842-415CB19B8523")]
	public delegate void IScorpConnEvents_OnConnectionBrokenEventHandler([System.Runtime.InteropServices.InAttribute()] ScorpObjLib.IErrorInfo error);
	
	/// <summary>
	/// Handler for OnConnectProgress, taking the current ConnectStatus.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("AA85EE1A-50DE-4108-BA84-268407C9C59B")]
	public delegate void IScorpConnEvents_OnConnectProgressEventHandler([System.Runtime.InteropServices.InAttribute()] ScorpObjLib.ConnectStatus status);
	
	/// <summary>
	/// Handlers for OnHistoryReset and, below, OnChanged take no arguments.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("C3A1AB08-5148-46C1-A870-3BF538010C15")]
	public delegate void IScorpConnEvents_OnHistoryResetEventHandler();
	
	[System.Runtime.InteropServices.GuidAttribute("6219E3FB-65B3-44ED-805B-6616AFE98C0F")]
	public delegate void IScorpConnEvents_OnChangedEventHandler();
	
	/// <summary>
	/// Handler for OnPaperChanged. It carries the same IDispatch marshalling and aliases as the
	/// source method, so its signature matches the callback it receives.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("1DDE6405-36D8-4B3A-9EDC-8BAE49542A1A")]
	public delegate void IScorpConnEvents_OnPaperChangedEventHandler(
				[System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.IDispatch), System.Runtime.InteropServices.ComAliasNameAttribute("ScorpObjLib.IPaper_W")] ScorpObjLib.IPaper paper, 
				[System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.ComAliasNameAttribute("ScorpObjLib.PaperNotification")] ScorpObjLib.PaperNotification notification);
	
	/// <summary>
	/// Handler for OnIndexUpdated, with the index marshalled as IDispatch to match the source
	/// method.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("63C294C6-7B98-49E1-99D1-B72DAF687063")]
	public delegate void IScorpConnEvents_OnIndexUpdatedEventHandler(
				[System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.IDispatch), System.Runtime.InteropServices.ComAliasNameAttribute("ScorpObjLib.IIndex_W")] ScorpObjLib.IIndex index);
}
