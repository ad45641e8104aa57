using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("WizardSetEditor.Tests")]
