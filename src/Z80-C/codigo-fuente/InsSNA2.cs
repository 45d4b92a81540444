/*
 * Reads a snapshot and a binary, overwrites snapshot bytes with the binary at a given address, and
 * saves the result under a new name, exiting with code 1 on any failed step.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace InsSNA
{
	class CMain
	{
		static void Main(string[] p_argumento)
		{
			if (p_argumento.Length != 4)
				Error("\nFormato: InsSNA <SNA original> <SNA nuevo> <binario> <dirección>\n\nCopia el archivo <SNA original> con nombre <SNA nuevo>\ny archivo <binario> insertado en <dirección>\n");

			byte [] v_sna = new byte [0];
			try
			{
				v_sna = File.ReadAllBytes(p_argumento[0]);
			}
			catch
			{
				Error("Imposible leer archivo " + p_argumento[0]);
			}

			byte[] v_binario = new byte[0];
			try
			{
				v_binario = File.ReadAllBytes(p_argumento[2]);
			}
			catch
			{
				Error("Imposible leer archivo " + p_argumento[2]);
			}

			int v_direccion = 0;
			try
			{
				// Parsed as decimal text, so hex such as 0x4000 is rejected.
				v_direccion = int.Parse(p_argumento[3]);
			}
			catch
			{
				Error("Dirección no válida");
			}

			// Writing starts 0x100 bytes past the address, so address 100 lands at byte 356; the
			// array is not grown, so an overrun throws.
			v_binario.CopyTo(v_sna, v_direccion+0x100);

			try
			{
				File.WriteAllBytes(p_argumento[1], v_sna);
			}
			catch
			{
				Error("Imposible escribir archivo " + p_argumento[1]);
			}
		}

		private static void Error(string p_mensaje)
		{
			Console.WriteLine(p_mensaje);
			// Exiting here means the empty placeholder arrays are never used.
			Environment.Exit(1);
		}
	}
}
