/*
 * Declares an empty class that EditWindow1 creates as its data context.
 */
using System.Runtime.CompilerServices;
using System.Windows;

namespace MultipleReplacer
{
    public class EW1Main { }
}
