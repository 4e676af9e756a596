#!/usr/bin/env python3
"""Stand-in IP camera (a device is not rebuilt here): serves, on 127.0.0.1, the image files of a
folder as a camera would, taking the next file every second so that motion can be seen.

  python3 stubs/ipcamera.py PORT FOLDER [LOGIN PASSWORD]

  http://127.0.0.1:PORT/snapshot.jpg   one JPEG a request          (camera type JPEG)
  http://127.0.0.1:PORT/video.mjpg     multipart/x-mixed-replace   (camera type MJPEG)

With LOGIN and PASSWORD, both ask for HTTP basic credentials.
"""
import base64, os, sys, time
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

PORT, FOLDER = int(sys.argv[1]), sys.argv[2]
AUTH = "Basic " + base64.b64encode(":".join(sys.argv[3:5]).encode()).decode() if len(sys.argv) > 4 else None
BOUNDARY = "cameraframe"


def current_picture():
    files = sorted(f for f in os.listdir(FOLDER) if f.lower().endswith((".jpg", ".jpeg")))
    with open(os.path.join(FOLDER, files[int(time.time()) % len(files)]), "rb") as f:
        return f.read()


class Camera(BaseHTTPRequestHandler):
    def do_GET(self):
        if AUTH and self.headers.get("Authorization") != AUTH:
            self.send_response(401)
            self.send_header("WWW-Authenticate", 'Basic realm="camera"')
            self.send_header("Content-Length", "0")
            self.end_headers()
            return
        if self.path.startswith("/snapshot.jpg"):
            picture = current_picture()
            self.send_response(200)
            self.send_header("Content-Type", "image/jpeg")
            self.send_header("Content-Length", str(len(picture)))
            self.end_headers()
            self.wfile.write(picture)
        elif self.path.startswith("/video.mjpg"):
            self.send_response(200)
            self.send_header("Content-Type", "multipart/x-mixed-replace; boundary=" + BOUNDARY)
            self.end_headers()
            try:
                while True:
                    picture = current_picture()
                    self.wfile.write(("--%s\r\nContent-Type: image/jpeg\r\nContent-Length: %d\r\n\r\n" % (BOUNDARY, len(picture))).encode())
                    self.wfile.write(picture + b"\r\n")
                    self.wfile.flush()
                    time.sleep(0.2)
            except (BrokenPipeError, ConnectionResetError):
                pass
        else:
            self.send_error(404)


ThreadingHTTPServer(("127.0.0.1", PORT), Camera).serve_forever()
