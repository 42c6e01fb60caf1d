#!/usr/bin/env python3
"""Stand-in for NOAA's station-file server and the city web service, which cannot be reached here.

One local HTTP server that the widget reaches as its proxy (http_proxy), so the addresses in the
code stay as they are:
- GET .../pub/data/observations/metar/stations/XXXX.TXT answers the file stations/XXXX.TXT of this
  folder (a date line, then the report), or 404 for a station it lacks;
- the SOAP call GetCityInfo(city, state) answers "station;offset;latitude;longitude" from
  cities.txt, or an empty result when no city matches.
It listens on 127.0.0.1 at the port given as its argument (any free one without), and prints it.
"""
import http.server
import os
import re
import sys
import xml.etree.ElementTree as ET
from urllib.parse import urlparse
from xml.sax.saxutils import escape

HERE = os.path.dirname(os.path.abspath(__file__))


def city_info(city, state):
    with open(os.path.join(HERE, "cities.txt")) as table:
        for line in table:
            fields = line.strip().split(";")
            if len(fields) == 6 and fields[0].lower() == city.lower() and fields[1].lower() == state.lower():
                return ";".join(fields[2:])
    return ""


class Handler(http.server.BaseHTTPRequestHandler):
    def reply(self, code, body, content_type):
        data = body.encode()
        self.send_response(code)
        self.send_header("Content-Type", content_type)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_GET(self):
        m = re.fullmatch(r".*/pub/data/observations/metar/stations/([A-Z0-9]{4})\.TXT", urlparse(self.path).path)
        path = m and os.path.join(HERE, "stations", m.group(1) + ".TXT")
        if path and os.path.isfile(path):
            with open(path) as report:
                self.reply(200, report.read(), "text/plain")
        else:
            self.reply(404, "Not Found", "text/plain")

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        call = next((e for e in ET.fromstring(body).iter() if e.tag.endswith("}GetCityInfo")), None)
        if call is None:
            self.reply(500, "Unknown call", "text/plain")
            return
        namespace = call.tag[1:call.tag.index("}")]
        args = {e.tag.split("}")[-1]: e.text or "" for e in call}
        result = city_info(args.get("city", ""), args.get("state", ""))
        self.reply(200, '<?xml version="1.0" encoding="utf-8"?>'
                   '<soap:Envelope xmlns:soap="http://schemas.xmlsoap.org/soap/envelope/"><soap:Body>'
                   f'<GetCityInfoResponse xmlns="{namespace}"><GetCityInfoResult>{escape(result)}</GetCityInfoResult>'
                   '</GetCityInfoResponse></soap:Body></soap:Envelope>', "text/xml; charset=utf-8")

    def log_message(self, *args):
        pass


server = http.server.ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 0), Handler)
print(server.server_address[1], flush=True)
server.serve_forever()
