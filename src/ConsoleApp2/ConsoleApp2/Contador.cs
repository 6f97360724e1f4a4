/*
 * Runs an interactive console counter: it asks for a mode, then for an increment and a decrement,
 * then for a limit and a start count, and prints three semicolon-separated rows of numbers. Mode 1
 * takes both step sizes from the class's Incrementacion and Decrementacion methods. Modes 2 and 3
 * read them from the console with identical retry loops. Every console number goes through
 * int.TryParse, and a failed parse repeats the same prompt instead of throwing. The rows share one
 * running value, so each row continues from where the previous one stopped.
 */
using System;

namespace ConsoleApp2
{
    partial class Contador
    {
        /// <summary>
        /// The values are read in a fixed order before any number is printed: mode and step sizes
        /// first, then limite, then inicio.
        /// </summary>
        public static void Main(string[] args)
        {   
            int incrementacion;
            int decrementacion;
            // valorActual is the running value shared by all three output loops; it starts at 0
            // and is never reset between them.
            int valorActual = 0;
            int i;
            int limite;
            int inicio;
        
            // The only exits from this loop are the breaks in the branches for options 1, 2 and 3.
            // Each of those branches assigns both incrementacion and decrementacion first, which
            // is what lets the compiler accept their later use.
            while (true)
            {
                System.Console.WriteLine("Por favor seleccione el método mediante el cual desee sumar\n1. Incrementando de uno en uno\n2. Rellenar la tabla de manera aleatoria\n3. Lógica del Fizz-Buzz");
                string seleccion = Console.ReadLine();
                // When the parse fails, opcion is set to 0, so the result flag, not opcion,
                // decides which branch runs.
                bool result = int.TryParse(seleccion, out int opcion);

                if (result == false)
                {
                    System.Console.WriteLine("El numero no es valido. \nPor favor inténtelo de nuevo");
                }
                else
                {
                    System.Console.WriteLine($"Has seleccionado la opción que corresponde al número {opcion}");
                    // Pauses until Enter is pressed; the line read is discarded.
                    Console.ReadLine();

                    if (opcion == 2)
                    {
                        System.Console.WriteLine();
                        System.Console.WriteLine("Hemos seleccionado la opción correspondiente, ¡Totalmente aleatorio!");

                        System.Console.WriteLine();
                        while (true)
                        {
                            System.Console.WriteLine("¿Qué valor queremos que siga después?");

                            string incrementoAleatorio = Console.ReadLine();
                            // The out argument writes straight into incrementacion, so the value
                            // from the last successful parse is the one used later; on failure the
                            // loop asks again.
                            bool result1 = int.TryParse(incrementoAleatorio, out incrementacion);

                            if (result1 == false)
                            {
                                System.Console.WriteLine("No se ha seleccionado un número válido. \nPor favor inténtalo de nuevo");
                                System.Console.WriteLine();
                            }
                            else
                            {
                                System.Console.WriteLine($"El incremento se incrementará en {incrementacion}\nPulse cualquier tecla para comenzar.");
                                System.Console.WriteLine();
                                break;
                            }
                        }

                        // This prompt repeats the wording above, but the value becomes
                        // decrementacion, which the second output row subtracts.
                        while (true)
                        {
                            System.Console.WriteLine("¿Qué valor queremos que siga después?");

                            string decrementoAleatorio = Console.ReadLine();
                            bool result1 = int.TryParse(decrementoAleatorio, out decrementacion);

                            if (result1 == false)
                            {
                                System.Console.WriteLine("No se ha seleccionado un número válido. \nPor favor inténtalo de nuevo");
                                System.Console.WriteLine();
                            }
                            else
                            {
                                    System.Console.WriteLine($"El decremento se decrementará en {decrementacion}\nPulse cualquier tecla para comenzar.");
                                    Console.ReadLine();
                                    break;
                            }
                        }

                        // Leaves the menu loop with both step sizes set; without this break,
                        // control would reach the else below, print the invalid-option message and
                        // show the menu again.
                        break;
                    }
                    if (opcion == 1)
                    {
                        System.Console.WriteLine("Has seleccionado la opción que corresponde a 1, incrementando de uno en uno.");
                        System.Console.WriteLine();
                        // In this mode both step sizes come from these static methods rather than
                        // from the console.
                        incrementacion = Contador.Incrementacion();
                        decrementacion = Contador.Decrementacion();
                        break;
                    }
                    // The else after this block pairs only with the option 3 check; options 1 and
                    // 2 have already broken out, so only numbers other than 1, 2 and 3 reach it,
                    // and the menu is shown again.
                    if (opcion == 3)
                    {
                        System.Console.WriteLine();
                        System.Console.WriteLine("Has seleccionado la opción correspondiente a 3.");

                        System.Console.WriteLine();
                        while (true)
                        {
                            System.Console.WriteLine("¿Qué valor queremos que siga después?");

                            string incrementoFizzBuzz = Console.ReadLine();
                            bool result1 = int.TryParse(incrementoFizzBuzz, out incrementacion);

                            if (result1 == false)
                            {
                                System.Console.WriteLine("No se ha seleccionado un número válido. \nPor favor inténtalo de nuevo");
                                System.Console.WriteLine();
                            }
                            else
                            {
                                System.Console.WriteLine($"El incremento se incrementará en {incrementacion}\nPulse cualquier tecla para comenzar.");
                                System.Console.WriteLine();
                                break;
                            }
                        }

                        while (true)
                        {
                            System.Console.WriteLine("¿Qué valor queremos que siga después?");

                            string decrementoFizzBuzz = Console.ReadLine();
                            bool result1 = int.TryParse(decrementoFizzBuzz, out decrementacion);

                            if (result1 == false)
                            {
                                System.Console.WriteLine("No se ha seleccionado un número válido. \nPor favor inténtalo de nuevo");
                                System.Console.WriteLine();
                            }
                            else
                            {
                                System.Console.WriteLine($"El decremento se decrementará en {decrementacion}\nPulse cualquier tecla para comenzar.");
                                Console.ReadLine();
                                break;
                            }
                        }
                        break;
                    }
                    else
                    {
                        System.Console.WriteLine("No has elegido una opción válida.");
                    }
                }
            }

            // limite is the number of values printed in each of the last two rows; zero or a
            // negative number leaves those rows empty.
            while (true)
            {
                System.Console.WriteLine("¿Cuál es el límite?");
                string cantidad = Console.ReadLine();
                bool result = int.TryParse(cantidad, out limite);

                if (result == false)
                {
                    System.Console.WriteLine("El valor introducido no es numérico. \nPor favor intente de nuevo.");
                    Console.WriteLine();
                }
                else
                {
                    System.Console.WriteLine();
                    System.Console.WriteLine($"El límite establecido es {limite}");
                    Console.WriteLine();
                    // ReadKey continues after a single key press, unlike the ReadLine pauses
                    // above, which wait for Enter.
                    Console.ReadKey();
                    break;
                }
            }

            // inicio is how many values the first row prints, starting from 0; zero or a negative
            // number prints none.
            while (true)
            {
                System.Console.WriteLine("¿Desde dónde quieres empezar?");
                string cantidad = Console.ReadLine();
                bool result = int.TryParse(cantidad, out inicio);

                if (result == false)
                {
                    System.Console.WriteLine("El valor introducido no es numérico. \nPor favor intente de nuevo.");
                    Console.WriteLine();
                }
                else
                {
                    System.Console.WriteLine();
                    System.Console.WriteLine($"El inicio establecido es {inicio}");
                    Console.WriteLine();
                    Console.ReadKey();
                    break;
                }
            }

            // Prints inicio values: 0, incrementacion, twice incrementacion and so on, leaving
            // valorActual at inicio times incrementacion. The i == 1 branch writes a literal 0,
            // which equals valorActual at that point. With incrementacion 2 and inicio 3 it prints
            // 0;2;4; and leaves valorActual at 6.
            i = 1;
            while (i <= inicio)
            {
                if (i == 1)
                {
                    System.Console.Write("0;");
                }
                else
                {
                    System.Console.Write($"{valorActual};");
                }

                valorActual = valorActual + incrementacion;
                i = i + 1;
            }

            System.Console.WriteLine();

            // Counts down from where the first row ended, subtracting decrementacion before each
            // write, so the first value printed is already reduced. Continuing the example with
            // decrementacion 1 and limite 2, it prints 5;4; and leaves valorActual at 4.
            i = 1;
            while (i <= limite)
            {
                valorActual = valorActual - decrementacion;
                System.Console.Write($"{valorActual};");
                i = i + 1;
            }

            System.Console.WriteLine();

            // Counts back up from the second row's last value, adding incrementacion before each
            // write; the example continues with 6;8;.
            i = 1;
            while (i <= limite)
            {
                valorActual = valorActual + incrementacion;
                System.Console.Write($"{valorActual};");
                i = i + 1;
            }

            return;
        }
    }
}
