// A caller of AMT_COM_InterfaceLib, run against the stand-in of the COM server in stubs/.
using System;
using AMT_COM_InterfaceLib;
using ComServerStub;

IUNSAlert alerts = new UNSAlertStub();
_IUNSAlertEvents_Event events = (_IUNSAlertEvents_Event)alerts;

_IUNSAlertEvents_AlertEventHandler Handler(string name) =>
    (category, id, message, messageArg, messageID, dateTime) =>
        Console.WriteLine($"  {name} received: category {category}, id {id}, {messageID} \"{message}\" ({messageArg}) at {dateTime}");
_IUNSAlertEvents_AlertEventHandler console = Handler("console");
_IUNSAlertEvents_AlertEventHandler logger = Handler("logger");

Console.WriteLine("Alert 1, two handlers subscribed:");
events.Alert += console;
events.Alert += logger;
alerts.RiseAlert(1, 100, "System defense policy triggered", "policy 3", "MSG0052", "2026-12-13 09:00:00");

Console.WriteLine("Alert 2, the console handler removed:");
events.Alert -= console;
alerts.RiseAlert(2, 201, "Remote session started", "KVM", "MSG0061", "2026-12-13 09:05:00");

Console.WriteLine("Alert 3, a handler that was never added removed (nothing changes):");
events.Alert -= Handler("stranger");
alerts.RiseAlert(3, 302, "Remote session ended", "KVM", "MSG0062", "2026-12-13 09:20:00");

alerts.GetEventHistory(out string history);
Console.WriteLine("Event history:" + Environment.NewLine + history);
alerts.GetIMSSEventHistory(out string imssHistory);
Console.WriteLine("IMSS event history:" + Environment.NewLine + imssHistory);
alerts.ResetUNSstartedEvent();
Console.WriteLine("Started event reset.");
