/*
 * Runs background work with auto-reset events that a DoWork handler and the UI thread can set or
 * wait on to exchange new-data or cancel wake-ups, pause and resume handshakes, and completion. A
 * window close requested during a run is held back until the run completes.
 */
using System;
using System.Threading;
using System.Windows;
using System.ComponentModel;
using UInt32 = System.UInt32;
using Int32 = System.Int32;
using Rectangle=System.Drawing.Rectangle;

namespace TubeWpfControls.RollMap {
  public class SyncBackgroundWorker : BackgroundWorker {
    private Window requestWindow;
    private Boolean closePending;
    public volatile Boolean Pause;
    protected internal readonly SynchronizationContext UI= SynchronizationContext.Current;
    public AutoResetEvent 
      areNewDataOrCancel= new AutoResetEvent(false),
      areCompleted= new AutoResetEvent(false),
      arePauseReached= new AutoResetEvent(false),
      areResume= new AutoResetEvent(false);
    public SyncBackgroundWorker(){
      WorkerSupportsCancellation= true;
    }
    /// <summary>
    /// Sets both wake events so a handler blocked on either one returns and can see the close
    /// request.
    /// </summary>
    protected internal void SetClosePendig(Window request){
      requestWindow= request; closePending= true; areNewDataOrCancel.Set(); areResume.Set();
    }
    protected internal Boolean Completed {get;set;}
    protected override void OnRunWorkerCompleted(RunWorkerCompletedEventArgs e) {
      base.OnRunWorkerCompleted(e);
      Completed= true;
      if(closePending && requestWindow!=null) {requestWindow.Close();}
    }
    protected override void OnDoWork(DoWorkEventArgs e) {
      try{
        if(CancellationPending){ return; }
        // Clears the close request left by the previous run.
        Completed= false; closePending=false; requestWindow=null;
        base.OnDoWork(e);
      } 
      finally {areCompleted.Set();}
    }

    /// <summary>
    /// Blocks the caller until arePauseReached is set, then clears Pause.
    /// </summary>
    public void PauseAsyncWait(){ Pause= true; areNewDataOrCancel.Set(); arePauseReached.WaitOne(); Pause=false; }
    public void ResumeAsyncWait(){ areResume.Set(); }
  }
}
