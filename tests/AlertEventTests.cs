/*
 * Runs alerts through the event provider of _IUNSAlertEvents_Event and checks what its handlers
 * receive. A handler gets only the alerts raised while it is subscribed, each add of the same
 * delegate needs its own remove, Dispose unadvises the sinks still subscribed, and a failed
 * connection-point lookup is tried again on the next add. Recorder turns each alert into one
 * space-joined line, and FailingOnceContainer makes FindConnectionPoint fail only on its first
 * call.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using AMT_COM_InterfaceLib;
using ComServerStub;
using Xunit;

public class AlertEventTests
{
    static _IUNSAlertEvents_AlertEventHandler Recorder(List<string> received) =>
        (category, id, message, messageArg, messageID, dateTime) =>
            received.Add($"{category} {id} {message} {messageArg} {messageID} {dateTime}");

    [Fact]
    public void HandlersReceiveTheAlertsRaisedWhileTheyAreSubscribed()
    {
        IUNSAlert alerts = new UNSAlertStub();
        var events = (_IUNSAlertEvents_Event)alerts;
        List<string> first = new(), second = new(), never = new();
        _IUNSAlertEvents_AlertEventHandler firstHandler = Recorder(first);
        events.Alert += firstHandler;
        events.Alert += Recorder(second);

        alerts.RiseAlert(1, 10, "one", "arg", "ID1", "t1");
        events.Alert -= firstHandler;
        alerts.RiseAlert(2, 20, "two", "arg", "ID2", "t2");
        // Recorder builds a new delegate that was never added, so this remove changes nothing and
        // second still gets alert 3.
        events.Alert -= Recorder(never);
        alerts.RiseAlert(3, 30, "three", "arg", "ID3", "t3");

        Assert.Equal(new[] { "1 10 one arg ID1 t1" }, first);
        Assert.Equal(new[] { "1 10 one arg ID1 t1", "2 20 two arg ID2 t2", "3 30 three arg ID3 t3" }, second);
        alerts.GetEventHistory(out string history);
        // Each history line starts with dateTime followed by a space, so the first space-separated
        // word is t1, t2 or t3, in raise order.
        Assert.Equal(new[] { "t1", "t2", "t3" }, Array.ConvertAll(history.Split(Environment.NewLine), line => line.Split(' ')[0]));
    }

    [Fact]
    public void ProviderRules()
    {
        // A handler added twice needs two removes.
        var alerts = new UNSAlertStub();
        // The provider is created directly rather than through UNSAlertStub's Alert accessor, so
        // the test holds it and can dispose it.
        var events = UNSAlertStub.CreateEventProvider(alerts);
        List<string> twice = new(), other = new();
        _IUNSAlertEvents_AlertEventHandler twiceHandler = Recorder(twice);
        events.Alert += Recorder(other);
        events.Alert += twiceHandler;
        events.Alert += twiceHandler;
        events.Alert -= twiceHandler;
        alerts.RiseAlert(1, 1, "m", "a", "i", "t");
        // Two adds and one remove leave one subscription, so alert 1 reaches twiceHandler once.
        Assert.Single(twice);
        events.Alert -= twiceHandler;
        alerts.RiseAlert(2, 2, "m", "a", "i", "t");
        Assert.Single(twice);
        Assert.Equal(2, other.Count);

        // Dispose unadvises every sink still subscribed before it releases the connection point,
        // which is COM's own call and throws for the stand-in's.
        Record.Exception(() => ((IDisposable)events).Dispose());
        alerts.RiseAlert(3, 3, "m", "a", "i", "t");
        // The count stays at 2 because Cleanup unadvised the remaining sink before
        // ReleaseComObject threw on a connection point that is not a COM object.
        Assert.Equal(2, other.Count);

        // When FindConnectionPoint throws, no connection point is kept: the next add looks it up again.
        var failingOnce = new FailingOnceContainer { Inner = new UNSAlertStub() };
        events = UNSAlertStub.CreateEventProvider(failingOnce);
        List<string> received = new();
        Assert.Throws<COMException>(() => events.Alert += Recorder(received));
        events.Alert += Recorder(received);
        failingOnce.Inner.RiseAlert(1, 1, "m", "a", "i", "t");
        // One lookup failed and one was retried. The retry advised its sink on Inner's connection
        // point, so Inner's alert reaches received once.
        Assert.Equal(2, failingOnce.Lookups);
        Assert.Single(received);
    }

    class FailingOnceContainer : IConnectionPointContainer
    {
        public UNSAlertStub Inner;
        public int Lookups;

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (++Lookups == 1)
                throw new COMException("no connection point yet");
            ((IConnectionPointContainer)Inner).FindConnectionPoint(ref riid, out ppCP);
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotImplementedException();
    }
}
