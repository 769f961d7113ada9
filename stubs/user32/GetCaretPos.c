/* A plain stand-in for user32.dll's GetCaretPos, for running here: mono has no user32. Mapped in
   through a dllmap in the program's .exe.config, for GetCaretPos alone. It knows no caret, so it
   reports 0,0, and returns non-zero (success) as a 64-bit value, because the program declares
   the result as long. */
typedef struct { int x; int y; } POINTAPI;

long long GetCaretPos(POINTAPI *lpPoint)
{
    lpPoint->x = 0;
    lpPoint->y = 0;
    return 1;
}
