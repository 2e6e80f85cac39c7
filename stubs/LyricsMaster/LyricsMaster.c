/* Stand-in for the LyricsMaster lyrics program, a Windows program that this machine lacks.
   It runs until it is ended, and prints each request that it finds in search.lyricsmaster in
   its folder (the current folder, set by ExtSupport.js). */
#include <stdio.h>
#include <sys/stat.h>
#include <unistd.h>

int main(void)
{
    time_t last = 0;
    struct stat st;
    char line[1024];

    for (;;) {
        if (stat("search.lyricsmaster", &st) == 0 && st.st_mtime != last) {
            FILE *f = fopen("search.lyricsmaster", "r");
            last = st.st_mtime;
            if (f != NULL) {
                printf("LyricsMaster request:\n");
                while (fgets(line, sizeof line, f) != NULL)
                    printf("  %s", line);
                fclose(f);
                fflush(stdout);
            }
        }
        sleep(1);
    }
    return 0;
}
