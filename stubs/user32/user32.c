/* Stand-in for Windows' user32.dll, which MyTextBox calls and which Mono lacks off Windows.
   GetWindowDC gives no DC (0), so MyTextBox's own zero check draws no frame. */
void *GetWindowDC(void *hWnd)
{
    return 0;
}

int ReleaseDC(void *hWnd, void *hDC)
{
    return 0;
}
