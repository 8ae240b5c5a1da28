// A namespace that other parts name in a using directive and that holds no type of its own.
namespace MelneRen.Colors { }
