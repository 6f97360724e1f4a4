namespace ConsoleApp2
{
    // The other part of partial class Contador: the steps of option 1, "Incrementando de uno en uno".
    partial class Contador
    {
        /// <summary>
        /// Option 1 steps by 1, as in 0;1;2;.
        /// </summary>
        public static int Incrementacion()
        {
            return 1;
        }

        /// <summary>
        /// Subtracted by 1, as in 2;1;0;-1;-2;.
        /// </summary>
        public static int Decrementacion()
        {
            return 1;
        }
    }
}
