// stubs/MasterAudio.cs: a stand-in for the Master Audio plug-in, which can't be had here.
// The scripts only name it in `using`, so an empty namespace stands for it (with an empty type, so that it is seen).
namespace DarkTonic.MasterAudio { class Named { } }
