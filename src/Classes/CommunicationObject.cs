using System.Collections.Generic;

namespace EasyControllerUtility.Classes
{
    /// <summary>
    /// A named communication object of a device, with its zero-based index and the group addresses
    /// bound to it.
    /// </summary>
    public class CommunicationObject
    {
        #region PROPERTIES
        public string Name { get; set; }
        public int IndexInDev { get; set; }
        public List<int> GroupAddresses { get; set; }
        #endregion

        #region CONSTRUCTORS
        /// <summary>
        /// Inizializza un oggetto di tipo CommunicationObject e assegnandogli il nome e l'indice che gli sono foniti in input.
        /// Il constructor si occupa anche di inizializzare la lista di Group Indirizzi
        /// </summary>
        /// <param name="name">Nome del Communication Object</param>
        /// <param name="index">Indice (senza offset (in pratica parte da 0)) del Communication Object</param>
        public CommunicationObject(string name, int index)
        {
            Name = name;
            IndexInDev = index;
            // The list is created here so AddGroupAddress can be called right away without a null
            // check.
            GroupAddresses = new List<int>();
        }
        #endregion

        /// <summary>
        /// Aggiunge un Group Address alla lista del CommunicationObject
        /// </summary>
        /// <param name="address">L'address da inserire nella lista</param>
        public void AddGroupAddress(int address)
        {
            // Duplicates are not filtered; the same address added twice appears twice.
            GroupAddresses.Add(address);
        }
    }
}
