class HostProgram { static void Main() { } }
