namespace EasyControllerUtility.Classes
{
    /// <summary>
    /// Pairs a device address with the index of one of its channels, identifying a single channel
    /// that belongs to a function.
    /// </summary>
    public class FunctionChannel
    {
        /// <summary>
        /// Address del dispositivo
        /// </summary>
        public int IndividualAddr { get; set; }
        /// <summary>
        /// Indice del canale del dispositivo che sta nella stessa funzione
        /// </summary>
        public int ChannelIndex { get; set; }



        #region CONSTRUCTORS
        /// <summary>
        /// Inizializza un oggetto di tipo FunctionsChannel con i valori passati
        /// </summary>
        /// <param name="addr">Address del dispositivo</param>
        /// <param name="chIndex">ChannelIndex del dispositivo che fa parte della funzione</param>
        public FunctionChannel(int addr, int chIndex)
        {
            // No validation here; the parser passes int.MinValue when a child element is absent.
            IndividualAddr = addr;
            ChannelIndex = chIndex;
        }
        #endregion
    }
}
