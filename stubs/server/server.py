#!/usr/bin/env python3
"""Stand-in for the examination server, which cannot be had here.

Serves the endpoints PeldeTro calls from data.json beside this file, keeps the keys it issues and
the stored thumb impressions in memory while it runs, and prints one line per request.
Usage: python3 server.py [port]   (default 5080, bound to localhost)
"""
import base64
import binascii
import json
import secrets
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from pathlib import Path

DATA = json.loads(Path(__file__).with_name("data.json").read_text(encoding="utf-8"))
KEYS = set()
THUMBS = {r["Id"]: base64.b64decode(r["ThumbImpression"]) for r in DATA["Examinations"] if r.get("ThumbImpression")}
BIOMETRIC = "/api/v1.0/ExaminationEmployeeBiometric/"


def same(record, body, *names):
    """Request ids arrive as text, the data holds numbers: compare them as text."""
    return all(str(record[n]) == str(body.get(n)) for n in names)


def items(rows):
    return [{"Id": r["Id"], "Title": r["Title"]} for r in rows]


def reply(code, message, **fields):
    return dict(StatusCode=code, StatusMessage=message, **fields)


def login(body):
    for user in DATA["Users"]:
        if user["UserName"] == body.get("UserName") and user["Password"] == body.get("Password"):
            key = secrets.token_hex(16)
            KEYS.add(key)
            return reply("1", "Login successful", UserId=str(user["UserId"]), AuthKey=key)
    return reply("0", "Invalid user name or password")


def dropdown_list(body):
    return reply("1", "Success",
                 StoreLocationList=items(r for r in DATA["StoreLocations"] if same(r, body, "OrgId")),
                 MainTypeList=items(r for r in DATA["MainTypes"] if same(r, body, "OrgId")))


def round_list(body):
    rounds = (r for r in DATA["Rounds"] if same(r, body, "OrgId", "StoreLocationId", "MainTypeId"))
    return reply("1", "Success", RoundList=items(rounds))


def employee_details(body):
    details = {}
    for r in DATA["Examinations"]:
        if same(r, body, "OrgId", "StoreLocationId", "MainTypeId", "SetupId", "EmployeeCode"):
            details = {n: r[n] for n in ("Id", "OrgId", "EmployeeCode", "EmployeeName", "ExaminationDate",
                                         "ExaminationId", "SourceTypeId", "SourceId", "IsSignature")}
            details["IsThumbImpression"] = r["Id"] in THUMBS
            break
    return reply("1", "Success", EmployeeBiometricDetails=details)


def add_details(body):
    record = next((r for r in DATA["Examinations"] if same(r, body, "Id")), None)
    if record is None:
        return reply("0", "No examination record with Id " + str(body.get("Id")))
    thumb = body.get("EmpThumbImpression") or ""
    if thumb:
        try:
            THUMBS[record["Id"]] = base64.b64decode(thumb, validate=True)
        except binascii.Error:
            return reply("0", "Thumb impression is not valid Base64")
        return reply("1", "Thumb impression saved successfully", Bytes=len(THUMBS[record["Id"]]))
    if body.get("IsEmpThumbImpression"):
        THUMBS.pop(record["Id"], None)
        return reply("1", "Thumb impression deleted successfully")
    return reply("0", "Nothing to save")


ROUTES = {
    "/api/v1.0/Login/UserLogin": login,
    BIOMETRIC + "GetDropdownList": dropdown_list,
    BIOMETRIC + "GetRoundList": round_list,
    BIOMETRIC + "GetEmployeeBiometricDetails": employee_details,
    BIOMETRIC + "AddEmployeeBiometricDetails": add_details,
}


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        route = ROUTES.get(self.path)
        body = json.loads(self.rfile.read(int(self.headers.get("Content-Length", 0))) or b"{}")
        if route is None:
            return self.answer(404, None, "not found")
        if route is not login and self.headers.get("AuthenticationKey") not in KEYS:
            return self.answer(401, None, "unknown key")
        out = route(body)
        note = out["StatusMessage"]
        if "Bytes" in out:
            note += " (%d bytes)" % out.pop("Bytes")
        self.answer(200, out, "StatusCode %s, %s" % (out["StatusCode"], note))

    def answer(self, status, out, note):
        print("POST %s -> %d %s" % (self.path, status, note), flush=True)
        data = json.dumps(out).encode() if out is not None else b""
        self.send_response(status)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, format, *args):
        pass


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 5080
    httpd = ThreadingHTTPServer(("localhost", port), Handler)
    print("Examination server stand-in on http://localhost:%d/" % port, flush=True)
    httpd.serve_forever()
