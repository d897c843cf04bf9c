using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("TransmutePro.Tests")]
