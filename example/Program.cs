/*
 * Sends an Information event with two literal properties, a Debug event and an Error with an
 * exception through Serilog into IikoSink.
 */
using System;
using Plugin.Extension;
using Serilog;

var log = new LoggerConfiguration().MinimumLevel.Verbose().WriteTo.IikoSink().CreateLogger();
log.Information("{Plugin:l} {Version:l} started", Consts.PluginName, Consts.ReleaseVersion);
log.Debug("Loading settings");
log.Error(new InvalidOperationException("Settings not found"), "Start failed");
