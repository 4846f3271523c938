// Stand-in for the Reign plug-in: only its namespace, which backButtonQuit names.
namespace Reign {
}
