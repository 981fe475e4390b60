/*
 * Turns command-line words into protocol switches, runs one device detection through
 * DeviceDetectionHelper, and prints each protocol's result text and code, then one line for each
 * device found.
 */
using System;
using System.Threading.Tasks;

using Ixvevo.Bridge.Client.SDKs.DeviceDetectionSDK;
using Ixvevo.Bridge.Client.SDKs.DeviceDetectionSDK.JsonObjects;

namespace Ixvevo.Bridge.Examples
{
    /// <summary>
    /// Detects devices over the protocols named in the arguments: usb wsd slp snmp.
    /// </summary>
    public static class DetectDevices
    {
        public static async Task Main(string[] args)
        {
            // Each switch is on only when its exact lower-case word is among the arguments; with
            // no arguments all four are off.
            DeviceDetectionRequestParameters parameters = new DeviceDetectionRequestParameters
            {
                enableUSB = Array.IndexOf(args, "usb") >= 0,
                enableWSD = Array.IndexOf(args, "wsd") >= 0,
                enableSLP = Array.IndexOf(args, "slp") >= 0,
                enableSNMP = Array.IndexOf(args, "snmp") >= 0
            };

            DeviceDetectionResult result = await DeviceDetectionHelper.DeviceDetectionAsync(parameters);
            // The tests expect null both when no service answers and when the service replies with
            // an error code.
            if (result == null)
            {
                Console.WriteLine("no result");
                return;
            }

            // Protocols that were not enabled come back null and print as empty.
            Console.WriteLine($"USB: {result.UsbResult} ({result.UsbResultCode})");
            Console.WriteLine($"WSD: {result.WsdResult} ({result.WsdResultCode})");
            Console.WriteLine($"SLP: {result.SlpResult} ({result.SlpResultCode})");
            Console.WriteLine($"SNMP: {result.SnmpResult} ({result.SnmpResultCode})");
            foreach (DeviceDetectionObjects device in result.DeviceObject)
            {
                // Falls back to VidPid when there is no IPv4 address.
                Console.WriteLine($"{device.ModelName} {device.DiscoveryProtocol} {device.Ipv4Address ?? device.VidPid} {device.SerialNumber}");
            }
        }
    }
}
