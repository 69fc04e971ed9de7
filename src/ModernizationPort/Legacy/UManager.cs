/*
 * Adds two instance fields to the partial UManager class.
 */
namespace ModernizationPort.Legacy
{
    public partial class UManager
    {
        private string comment;
        /// <summary>
        /// Evaluated once per instance at construction and never reassigned afterwards.
        /// </summary>
        private readonly string directory = UModLoader.UFunctions.AssemName();
    }
}
