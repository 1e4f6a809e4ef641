/*
 * Sends bytes typed into a terminal control over an AuxCommSession and shows any bytes that come
 * back within a timed window. Each entered line is matched first as a !sendto packet, then as a
 * !readtime setting, and otherwise parsed as raw hex. Every successful send falls through to a
 * shared read loop, while !readtime only changes the window length used by later reads.
 */
namespace AlraDex.PWBusTester {
	using System;
	using System.Diagnostics;
	using System.Text.RegularExpressions;
	using System.Windows.Forms;
	using System.Collections.Generic;
	using PWLib;
	using PWLib.Forms;
	using PWLib.Hardware.Efa;
	using PWLib.Models;
	using PWLib.UserControls;

	public partial class PWBusTerminalForm : SingleInstanceForm {
		AuxCommSession _aux;
		/// <summary>
		/// Length in milliseconds of the read window after each send; !readtime replaces it.
		/// </summary>
		int _readTimeoutMsec = 1500;

		public PWBusTerminalForm(AuxCommSession aux) {
			InitializeComponent();

			this._aux = aux;

			this.ucTerminal.WriteLine("Commands:");
			this.ucTerminal.WriteLine("!sendto [address_hex] [command_hex] [optional_hex_args]");
			this.ucTerminal.WriteLine("!readtime [read_time_msec]");
			this.ucTerminal.WriteLine("[raw_hex_bytes]");
			this.ucTerminal.WriteLine();
		}

		private void ucTerminal_CommandEntered(object sender, CommandEnteredEventArgs e) {
			string cmd = e.Command.Trim();

			// "!sendto 1A 05 0102" gives "1A" as the address, "05" as the command, and " 0102" as
			// the arguments, which are trimmed before parsing.
			Match sendToMatch = Regex.Match(cmd, @"!sendto (..) (..)(.*)");
			Match readTimeMatch = Regex.Match(cmd, @"!readtime (.+)");

			if (sendToMatch.Success) {
				string sendToHex = sendToMatch.Groups[1].Value;
				string commandHex = sendToMatch.Groups[2].Value;
				string commandArgsHex = sendToMatch.Groups[3].Value;

				try {
					// Only the first byte of each parsed hex string is used.
					byte sendToByte = StringUtil.HexStringToBytes(sendToHex)[0];
					byte commandByte = StringUtil.HexStringToBytes(commandHex)[0];
					byte[] argsBytes = new byte[0];
					if (commandArgsHex.Trim().Length > 0) {
						argsBytes = StringUtil.HexStringToBytes(commandArgsHex.Trim());
					}
					// The packet is addressed from the PC to the typed address.
					AuxPacket packet = new AuxPacket(AuxAddress.Pc, (AuxAddress)sendToByte, (EfaCommand)commandByte, argsBytes);
					List<byte> packetBytes = packet.ToBytes();
					this.ucTerminal.WriteLine("SEND: " + StringUtil.ToHexString(packetBytes));
					_aux.WriteBytes(packetBytes.ToArray());
				}
				catch (Exception ex) {
					// Returning here skips the read loop, so a failed send reads nothing.
					this.ucTerminal.WriteLine("ERROR: " + ex.Message);
					return;
				}
			}
			else if (readTimeMatch.Success) {
				string readTimeString = readTimeMatch.Groups[1].Value;
				try {
					_readTimeoutMsec = int.Parse(readTimeString);
					this.ucTerminal.WriteLine("Read time set to " + _readTimeoutMsec.ToString() + " msec");
				}
				catch (Exception ex) {
					this.ucTerminal.WriteLine("ERROR: " + ex.Message);
				}
				// A timeout change sends nothing, so there is nothing to read.
				return;
			}
			else {
				try {
					byte[] bytes = StringUtil.HexStringToBytes(cmd);
					this.ucTerminal.WriteLine("SEND: " + StringUtil.ToHexString(bytes));
					_aux.WriteBytes(bytes);
				}
				catch (Exception ex) {
					this.ucTerminal.WriteLine("ERROR: " + ex.Message);
					return;
				}
			}

			// Reads one byte at a time until the window elapses, so with the default 1500 msec all
			// replies arriving within 1.5 seconds are shown. A read timeout only retries, while
			// any other error ends the read.
			Stopwatch readTimeWatch = Stopwatch.StartNew();
			this.ucTerminal.Write("READ: ");
			while (readTimeWatch.ElapsedMilliseconds < _readTimeoutMsec) {
				try {
					byte[] singleByte = _aux.ReadRawBytes(1);
					this.ucTerminal.Write(StringUtil.ToHexString(singleByte) + " ");
				}
				catch (TimeoutException) {
					// do nothing
				}
				catch (Exception ex) {
					this.ucTerminal.WriteLine();
					this.ucTerminal.WriteLine("ERROR: " + ex.Message);
					return;
				}
			}
			this.ucTerminal.WriteLine();
			this.ucTerminal.WriteLine("DONE");
		}
	}
}
