/*
 * Watches a drawing's database for modified or erased objects that the drainage reader reports as
 * connected, and runs an update callback once the changes settle. Each relevant event restarts a
 * 500 ms one-shot timer, so the callback runs on the timer thread only after 500 ms without
 * further events. Once a connected object has been seen, every later event restarts the timer,
 * whichever object it concerns, until the callback clears entityToUpdate.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.IDDA.Data.APSDrainageSystem;
using System;

namespace Autodesk.Civil.IDDA.Service;

internal class DebouncedEventHandler : IDisposable {
    private System.Threading.Timer? timer;
    private readonly int delayMs;
    private readonly Action callback;
    private readonly System.Threading.Lock lockObj = new();

    public DebouncedEventHandler(int delayMs, Action callback) {
        this.delayMs = delayMs;
        this.callback = callback;
    }

    /// <summary>
    /// Each call disposes the pending timer and starts a new one, so a burst of calls fires the
    /// callback once, delayMs after the last call. The lock stops concurrent Trigger and Cancel
    /// calls from racing on the field.
    /// </summary>
    public void Trigger() {
        using (lockObj.EnterScope()) {
            timer?.Dispose();
            timer = new System.Threading.Timer(OnTimerElapsed, null, delayMs, System.Threading.Timeout.Infinite);
        }
    }

    public void Cancel() {
        using (lockObj.EnterScope()) {
            timer?.Dispose();
            timer = null;
        }
    }

    private void OnTimerElapsed(object? state) {
        // The timer is cleared before the callback runs, so a Trigger made during the callback
        // schedules a new run instead of being cancelled.
        Cancel();
        callback?.Invoke();
    }

    public void Dispose() {
        Cancel();
    }
}

public class C3DEventsHandler : IDisposable {
    private Document registeredDocument;
    private readonly DebouncedEventHandler debouncer;
    private readonly APSDrainageSystemReader reader;
    private ObjectId entityToUpdate = ObjectId.Null;

    public C3DEventsHandler(APSDrainageSystemReader reader, Action processUpdate) {
        this.reader = reader;
        debouncer = new DebouncedEventHandler(500, () => {
            processUpdate.Invoke();
            entityToUpdate = ObjectId.Null;
        });
    }

    /// <summary>
    /// Unregistering first keeps the handlers attached to one document at a time and never twice to
    /// the same one.
    /// </summary>
    public void RegisterEvents(Document document) {
        UnregisterEvents();

        registeredDocument = document;
        document.Database.ObjectModified += OnObjectModified;
        document.Database.ObjectErased += OnObjectErased;
    }

    private void OnObjectModified(object sender, ObjectEventArgs e) {
        // While an update is pending, any event, connected or not, only pushes the callback
        // further back.
        if (entityToUpdate != ObjectId.Null) {
            debouncer.Trigger();
            return;
        }

        if (e.DBObject.IsModified && reader.IsConnected(e.DBObject.ObjectId)) {
            entityToUpdate = e.DBObject.ObjectId;
            debouncer.Trigger();
        }
    }

    private void OnObjectErased(object sender, ObjectErasedEventArgs e) {
        if (entityToUpdate != ObjectId.Null) {
            debouncer.Trigger();
            return;
        }

        if (reader.IsConnected(e.DBObject.ObjectId)) {
            entityToUpdate = e.DBObject.ObjectId;
            debouncer.Trigger();
        }
    }

    public void UnregisterEvents() {
        if (registeredDocument != null) {
            registeredDocument.Database.ObjectModified -= OnObjectModified;
            registeredDocument.Database.ObjectErased -= OnObjectErased;
            registeredDocument = null;
        }

        // Dropping the pending object and timer means no update fires for a document that is no
        // longer watched.
        entityToUpdate = ObjectId.Null;
        debouncer.Cancel();
    }

    public void Dispose() {
        UnregisterEvents();
        debouncer.Dispose();
    }
}
