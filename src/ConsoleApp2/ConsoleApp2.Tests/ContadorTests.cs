/*
 * Runs the built console program as a child process, feeds it one block of typed answers and
 * checks what it printed. Ejecutar returns the whole output with carriage returns removed.
 * UltimasLineas compares only the trailing lines, so menus and prompts printed earlier don't
 * affect it. Tests look for retry messages anywhere in the output with Assert.Contains or by
 * counting them.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace ConsoleApp2.Tests
{
    // Each test runs the built program under a pseudo-terminal (Main calls Console.ReadKey),
    // writes all its answers at once, and reads what it printed.
    public class ContadorTests
    {
        static string Ejecutar(string respuestas)
        {
            string programa = Path.Combine(AppContext.BaseDirectory, "ConsoleApp2.dll");
            // script runs the dotnet command inside a pseudo-terminal; -q silences its banner, -e
            // passes the child's exit code through, and /dev/null discards the transcript.
            var inicio = new ProcessStartInfo("script", new[] { "-qec", $"dotnet \"{programa}\"", "/dev/null" })
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            };
            using var proceso = Process.Start(inicio)!;
            proceso.StandardInput.Write(respuestas);
            // Closing stdin after writing every answer gives the program end-of-input instead of
            // leaving it waiting.
            proceso.StandardInput.Close();
            // Reading starts before the wait so a full output pipe cannot block the child.
            var salida = proceso.StandardOutput.ReadToEndAsync();
            if (!proceso.WaitForExit(30000))
            {
                proceso.Kill(true);
                throw new TimeoutException("El programa no terminó con las respuestas dadas.");
            }
            // The terminal writes line ends as CRLF, so \r is removed to let splitting on \n work.
            return salida.Result.Replace("\r", "");
        }

        static void UltimasLineas(string salida, params string[] esperadas)
        {
            string[] lineas = salida.TrimEnd().Split('\n');
            // The range takes the last esperadas.Length lines, so three expected values are
            // compared with the final three lines.
            Assert.Equal(esperadas, lineas[^esperadas.Length..]);
        }

        [Fact]
        public void Opcion1CuentaDeUnoEnUno()
        {
            UltimasLineas(Ejecutar("1\n\n5\n\n3\n\n"), "0;1;2;", "2;1;0;-1;-2;", "-1;0;1;2;3;");
        }

        [Fact]
        public void Opcion2UsaElIncrementoYElDecrementoEscritosYReintentaSiNoSonNumeros()
        {
            string salida = Ejecutar("2\n\nabc\n3\n2\n\n4\n\n3\n\n");
            Assert.Contains("No se ha seleccionado un número válido.", salida);
            UltimasLineas(salida, "0;3;6;", "7;5;3;1;", "4;7;10;13;");
        }

        [Fact]
        public void Opcion3PideIncrementoYDecrementoComoLaOpcion2()
        {
            string salida = Ejecutar("3\n\n2\nx\n1\n\n2\n\n2\n\n");
            Assert.Contains("Has seleccionado la opción correspondiente a 3.", salida);
            Assert.Contains("No se ha seleccionado un número válido.", salida);
            UltimasLineas(salida, "0;2;", "3;2;", "4;6;");
        }

        [Fact]
        public void ElMenuVuelveAPreguntarAnteUnaRespuestaNoNumericaOUnaOpcionInexistente()
        {
            string salida = Ejecutar("x\n7\n\n1\n\n1\n\n1\n\n");
            Assert.Contains("El numero no es valido.", salida);
            Assert.Contains("No has elegido una opción válida.", salida);
            UltimasLineas(salida, "0;", "0;", "1;");
        }

        [Fact]
        public void ElLimiteYElInicioVuelvenAPreguntarAnteUnValorNoNumerico()
        {
            string salida = Ejecutar("1\n\nx\n1\n\ny\n1\n\n");
            // Splitting on a message that appears twice yields three pieces, so Length - 1 is the
            // number of occurrences.
            Assert.Equal(2, salida.Split("El valor introducido no es numérico.").Length - 1);
            UltimasLineas(salida, "0;", "0;", "1;");
        }
    }
}
