/* Stand-in for user32.dll's ShowWindow, built into libuser32.so beside Map__text.exe.
   There is no Windows desktop: there is no window to show or hide, so nothing is done. */
int ShowWindow(void *hwnd, int cmd) { return 0; }
