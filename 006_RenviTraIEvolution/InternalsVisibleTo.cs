// The tests reach the engine's own calls where no public member does: the pixels a view holds,
// a layer or a selection made as the user's mouse would make them, the dialogs' parameters.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("IEvolution2.Tests")]
